/*
 * Shows a confirmation popup with a name and a size, and reports the player's choice through a
 * callback. ShowApkLoad packs the callback and both texts into a Hashtable and opens the window on
 * the system top layer. OnShow unpacks that table into the labels, each button passes 1 or 0 to
 * the callback before closing, and OnHide clears everything for the next opening.
 */
using UnityEngine;
using System.Collections;

public class APKLoad : GWindow
{
	public UILabel m_txt_name;
	public UILabel m_txt_size;
	public GameObject m_btn_ok;
	public GameObject m_btn_cancel;
	public GameObject m_btn_url;

	private string txt_name = string.Empty;
	private string txt_size = string.Empty;
	private AlertResultHandler callBack;
	
	private void Awake(){
		// Hooks up the buttons once per instance, so the handlers stay valid across repeated
		// show/hide cycles.
		UIEventListener.Get(m_btn_ok.gameObject).onClick = onOkClick;
		UIEventListener.Get(m_btn_cancel.gameObject).onClick = onCancelClick;
		UIEventListener.Get(m_btn_url.gameObject).onClick = onUrlClick;
	}
	
	private void onUrlClick(GameObject go){
		// Leaves the popup open and does not invoke the callback.
		MyTools.openView();
	}
	
	public override void OnShow(object data){
		Hashtable tb = data as Hashtable;
		// Keys must match those written by ShowApkLoad; a missing key gives null here instead of
		// an exception.
		callBack = tb ["callBack"] as AlertResultHandler;
		m_txt_name.text = tb["txt_name"] as string;
		m_txt_size.text = tb["txt_size"] as string;
	}
	private void onCancelClick(GameObject go){
		if(callBack != null){
			callBack(0);
		}
		Common.ui.CloseSysPopupWin(winName);
	}

	private void onOkClick(GameObject go){
		if(callBack != null){
			callBack(1);
		}
		Common.ui.CloseSysPopupWin("UI/Common/APKLoad");
	}
	
	public override void OnHide(){
		callBack = null;
		m_txt_name.text =  string.Empty;
		m_txt_size.text = string.Empty;
	}
	public delegate void AlertResultHandler(int isOk);

	public static void ShowApkLoad(AlertResultHandler callBack, string txt_name, string txt_size ){
		Hashtable data = new Hashtable();
		data.Add("callBack", callBack);
		data.Add("txt_name", txt_name);
		data.Add("txt_size", txt_size);
		Common.ui.OpenSysPopupWin("UI/Common/APKLoad", Common.ui.sysTopLayer, data);
	}
}
