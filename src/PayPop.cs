/*
 * Payment popup that shows the URL passed to OnShow in a web view placed inside web_layer.
 * Common.IsInPayment is true while it is open. mv_pay_succ only records success, and the success
 * tip appears when the popup hides. The close button, OnHide and OnDestroy share one teardown that
 * nulls webview, so whichever runs first does the work and the others skip it. Hiding also sends
 * game_no_conention if the game server is disconnected.
 */
using UnityEngine;
using System.Collections;
using Game.FrameWork.Interfaces;
using WandaoSDK;
using System.Collections.Generic;

public class PayPop : GWindow,INoticeResponder
{
	private IList<string> _noticeList = new string[]{
		"mv_pay_succ"
		};

	public GameObject m_btn_close;

	public GameObject web_layer;
	private WandaoSDK.WebView web;


	private WebViewObject webview;
		
	private bool isSucc = false;

	void Awake ()
	{
		UIEventListener.Get (m_btn_close.gameObject).onClick = onCloseClick;
	}

	void onCloseClick (GameObject go)
	{
		if (webview != null) {
			webview.DestroyWeb ();
			MyTools.Destroy (webview.gameObject);

			webview = null;
		}
		Common.ui.ClosePopUpWinByName ("UI/Pay/PayPop");
	}

	public IList<string> NotificationList ()
	{
		return _noticeList;
	}

	public void NotifyHandler (global::Game.FrameWork.Interfaces.INotification note)
	{
		switch(note.Type)
		{
		case "mv_pay_succ":
			isSucc = true;

			break;
		default:
			break;
		}
	}

	public override void OnShow (object data)
	{
		Common.IsInPayment = true;
		// Cleared on every show so a success from an earlier payment is not reported again.
		isSucc = false;
		string url = data.ToString ();
		float rate = 1;
		// Scaling fits a 960x640 reference: screens wider than 1.5:1 scale by height, others by
		// width. For 1920x1080 (ratio 1.78), rate is 1080/640 = 1.6875.
		if (Screen.width * 1.0f / Screen.height > 1.5f) {
			rate = Screen.height * 1.0f / 640;
		} else {
			rate = Screen.width * 1.0f / 960;
		}

		webview = Common.res.AddChildLocal (web_layer, "UI/Common/WebViewObject").GetComponent<WebViewObject> ();
		webview.Init (null);
		// Equal margins centre a 640x500 box scaled by rate. With 1920x1080 and rate 1.6875 the
		// box is 1080x843.75, giving margins of 420 horizontally and 118 vertically after
		// truncation.
		webview.SetMargins ((int)((Screen.width - 640 * rate) / 2), (int)((Screen.height - 500 * rate) / 2), (int)((Screen.width - 640 * rate) / 2), (int)((Screen.height - 500 * rate) / 2));
		webview.LoadURL (url);
		webview.SetVisibility (true);

	}

	public override void OnHide ()
	{

		if (webview != null) {
			webview.DestroyWeb ();
			MyTools.Destroy (webview.gameObject);

			webview = null;
		}
		Common.IsInPayment = false;
		
		if(isSucc)
		{
			Common.ui.ShowTips ("UI/Common/ShowInfoTip",Lang.Get ("pay_succ_tip"));
			isSucc = false;
		}
		
		if (!Common.gServer.isConnected) {
			Common.facade.SendNotification ("game_no_conention");
		}

	}

	void OnDestroy ()
	{
		if (webview != null) {
			webview.DestroyWeb ();
			MyTools.Destroy (webview.gameObject);

			webview = null;
		}
	}
}
