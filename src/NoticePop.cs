using UnityEngine;

public class NoticePop : GWindow
{
	public GameObject m_btn_close;
	public GameObject web_layer;

    private WebViewObject webview;

    WandaoSDK.WebView web;
    // Use this for initialization
	void Awake ()
	{
        UIEventListener.Get(m_btn_close.gameObject).onClick = onCloseClick;
        UIEventListener.Get(this.gameObject).onClick = onCloseClick;


	}
	void onCloseClick(GameObject go)
	{
        if (webview != null)
        {
            webview.DestroyWeb();
            MyTools.Destroy(webview.gameObject);
            webview = null;
        }
        Common.ui.ClosePopUpWinByName("UI/Common/NoticePop");
	}

	public override void OnShow (object data)
	{
        ClientSocketState.noticeNewState = 1;
        string weburl = "notice.html?";
        #if AD_ON
        weburl = "adnotice.html?";
        #endif
        string url = Common.resTxtHost + weburl + MyTools.GMT().ToString();
        float scale = 1.0f;
        if ((float)Screen.width / (float)Screen.height > 1.5f)
        {
            scale = Screen.height * 1.0f / 640;
        }
        else
        {
            scale = Screen.width * 1.0f / 960;
        }
        webview = Common.res.AddChildLocal(web_layer, "UI/Common/WebViewObject").GetComponent<WebViewObject>();
        webview.Init();
        webview.SetMargins((int)((Screen.width - 580 * scale) / 2), (int)((Screen.height - 400 * scale) / 2), (int)((Screen.width - 580 * scale) / 2), (int)((Screen.height - 400 * scale) / 2));

        
        webview.LoadURL(url);
        webview.SetVisibility(true);
	}

	public override void OnHide ()
	{
	}

    void OnDestroy()
    {
        if (webview != null)
        {
            webview.DestroyWeb();
            MyTools.Destroy(webview.gameObject);
            webview = null;
        }
    }
}
