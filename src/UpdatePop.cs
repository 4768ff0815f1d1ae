/*
 * Update notice popup that shows a single button. ShowUpdatePop packs a callback, message and flag
 * into a Hashtable for OpenPopUpWindow, and OnShow unpacks them and picks which button appears.
 * The visible button reports 1 or 0 to the callback and closes the popup by winName. OnHide drops
 * the callback and clears the text.
 */
using UnityEngine;
using System.Collections;

public class UpdatePop : GWindow
{

	public UILabel m_txt_content;
	public GameObject m_btn_ok;
	public GameObject m_btn_cancel;

	public GameObject m_btn_notice;
	
	public delegate void UpdateResultHandler(int isOk);
	private UpdateResultHandler callBack;


	private string txt_content = string.Empty;
	
	void Awake()
	{
		UIEventListener.Get(m_btn_ok).onClick = onOkClick;
		UIEventListener.Get(m_btn_cancel).onClick = onCancelClick;
		
		UIEventListener.Get(m_btn_notice).onClick = onNoticelClick;
	}
	
	private void onNoticelClick(GameObject go)
	{
		Common.ui.OpenPopUpWindow(UIWinName.NOTICE_POP,null,true);
	}
	
	private void onCancelClick(GameObject go)
	{
		if(callBack!=null)
		{
			callBack(0);
		}
		
		Common.ui.ClosePopUpWinByName(winName);
	}
	
	private void onOkClick(GameObject go)
	{
		if(callBack!=null)
		{
			callBack(1);
		}
		Common.ui.ClosePopUpWinByName(winName);
	}
	
	public override void OnHide ()
	{
		callBack = null;
		txt_content = string.Empty;
		
		m_txt_content.text = string.Empty;
	}
	
	public static void ShowUpdatePop(UpdateResultHandler callBack, string txt_content , int isShowUpdate)
	{
		Hashtable ht = new Hashtable();
		ht.Add("callBack",callBack);
		ht.Add("txt_content",txt_content);
		ht.Add("isShowUpdate",isShowUpdate);
		Common.ui.OpenPopUpWindow(UIWinName.UPDATE_POP,ht,true);
	}
	
	public override void OnShow (object data)
	{
		Hashtable ht = data as Hashtable;
		
		callBack = ht["callBack"] as UpdateResultHandler;
		// Unlike the choose popup's as cast, ToString here throws if txt_content was passed as
		// null.
		txt_content =ht["txt_content"].ToString();
		
		m_txt_content.text = txt_content;

		// isShowUpdate is stored as a boxed int and compared as text: 1 shows only the ok button,
		// and any other value, such as 0 or 2, shows only cancel. Exactly one button is visible,
		// so the callback receives 1 in the first case and 0 in the other.
		string isShw = ht["isShowUpdate"].ToString();
		if(isShw == "1")
		{
			m_btn_cancel.SetActive(false);
			m_btn_ok.SetActive(true);
		}
		else
		{
			m_btn_cancel.SetActive(true);
			m_btn_ok.SetActive(false);
		}
	}


}
