/*
 * Shows a single-button system popup. ShowConfirm packs the callback, message and button text into
 * a Hashtable and opens the Confirm prefab on the system top layer. OnShow unpacks that Hashtable
 * into the labels. The OK click runs the callback and then closes the window, and OnHide clears
 * the callback and the text.
 */
using UnityEngine;
using System.Collections;

public class Confirm : GWindow 
{
	public UILabel m_txt_content;
	public delegate void AlertResultHandler();
    public GameObject m_btn_ok;

	private AlertResultHandler callBack;

	private string txt_content = string.Empty;
	private string txt_btn_ok = string.Empty;
	
	void Awake()
	{
        UIEventListener.Get(m_btn_ok).onClick = onOkClick;
	}
	
	public override void OnShow(object data){		
		Hashtable d = data as Hashtable;
		
		// data must be a Hashtable carrying the keys ShowConfirm adds. A missing key reads as
		// null, and a null callback is skipped in onOkClick.
		callBack = d["callBack"] as AlertResultHandler;
		txt_content = d["txt_content"] as string;		
		txt_btn_ok = d["btn_ok"] as string;
        m_txt_content.text = txt_content;
        m_btn_ok.GetComponentInChildren<UILabel>().text = txt_btn_ok;
	}	
	
	void onOkClick(GameObject go){
		if(callBack != null){
			callBack();
		}
		Common.ui.CloseSysPopupWin(winName);
	}

	public override void OnHide()
	{
		callBack = null;
        txt_content = string.Empty;
        m_txt_content.text = string.Empty;
        txt_btn_ok = string.Empty;
	}
	
	public static void ShowConfirm(AlertResultHandler callBack, string txt_content){
		ShowConfirm(callBack,txt_content,Lang.Get("txt_btn_ok"));
	}
	
	public static void ShowConfirm(AlertResultHandler callBack, string txt_content, string btn_ok_txt){
		Hashtable ht = new Hashtable();
		ht.Add("callBack",callBack);		
		ht.Add("txt_content",txt_content);
		ht.Add("btn_ok",btn_ok_txt);		
		Common.ui.OpenSysPopupWin("UI/Common/Confirm",Common.ui.sysTopLayer,ht,0,true);
	}
	
}
