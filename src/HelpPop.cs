/*
 * Shows a help page in a native web view created under web_layer and sized to the screen. Clicking
 * the close button or the window itself, or destroying the window, tears the web view down and
 * removes its GameObject.
 */
using UnityEngine;
using WandaoSDK;


public class HelpPop : GWindow {
	
	public GameObject m_btn_close;
	public GameObject web_layer;
	
	private WebViewObject webview;
	private WandaoSDK.WebView web;

	void Awake()
	{
		UIEventListener.Get(m_btn_close.gameObject).onClick = onCloseClick;
		UIEventListener.Get(base.gameObject).onClick = onCloseClick;
	}
	
	void onCloseClick(GameObject go){
		if(webview != null){
			webview.DestroyWeb();
			MyTools.Destroy(webview.gameObject);
			webview = null;
		}
		Common.ui.ClosePopUpWinByName(winName);
	}
	
	public override void OnShow(object data){
       
		string resUrl = Common.resTxtHost+"help.html?"+MyTools.GMT().ToString();
		float scale = 1f;
		// The scale fits a 960x640 layout: screens wider than 1.5:1 scale by height, and others
		// scale by width. The margins then centre a 580x400 area. For example, 1920x1080 gives a
		// scale of 1.6875, a horizontal margin of 470 and a vertical margin of 202.
		if(Screen.width *1f/ Screen.height > 1.5f){
			scale = (Screen.height *1f) / 640f;
		}else{
			scale = (Screen.width *1f) / 960f;
		}
		webview = Common.res.AddChildLocal(web_layer,"UI/Common/WebViewObject").GetComponent<WebViewObject>();
		webview.Init();
		webview.SetMargins((int)((Screen.width - 580*scale) / 2), (int)((Screen.height - 400*scale) / 2), (int)((Screen.width - 580*scale) / 2), (int)((Screen.height - 400 *scale)/ 2));
		webview.LoadURL(resUrl);
		webview.SetVisibility(true);
	}
	
	public override void OnHide(){
	}
	
	void OnDestroy() {
		if(webview != null){
			webview.DestroyWeb();
			MyTools.Destroy(webview.gameObject);
			webview = null;
		}
	}
}
