/*
 * Yes/no popup for an update choice. UploadChooseAlert packs a callback and message into a
 * Hashtable and opens the popup, and OnShow unpacks them. Either button reports 1 (ok) or 0
 * (cancel) to the callback before closing by winName. OnHide clears the callback and text so a
 * later opening starts fresh.
 */
using System.Collections;
using UnityEngine;

public class UpdateChoosePop : GWindow
{
	public	UILabel m_txt_content;
	public	GameObject m_btn_ok;
	public	GameObject m_btn_cancel;
	
	public GameObject m_btn_notice;
	
	public delegate void UpdateChooseHandler(int isOk);
	private UpdateChooseHandler  callBack;
	
	private string txt_content = string.Empty;

	
	private void Awake()
	{
		UIEventListener.Get(m_btn_ok.gameObject).onClick = onOkClick;
		UIEventListener.Get(m_btn_cancel.gameObject).onClick = onCancelClick;
		
		UIEventListener.Get(m_btn_notice).onClick = onNoticelClick;
	}
	
	
	private void onNoticelClick(GameObject go)
	{
		Common.ui.OpenPopUpWindow(UIWinName.NOTICE_POP,null,true);
	}
	
	public override void OnShow (object data)
	{
		// data must be a Hashtable; anything else leaves ht null and the indexer call throws a
		// NullReferenceException.
		Hashtable ht = data as Hashtable;
		
		callBack = ht["callBack"] as UpdateChooseHandler;
		txt_content = ht["txt_content"] as string;
		
		m_txt_content.text = txt_content;
	}
	

	private void onCancelClick(GameObject go)
	{
		if(callBack!=null)
		{
			callBack(0);
		}
		
		// The callback runs before the close request, so it still sees the popup open.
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
	
	/// <summary>
	/// Either argument may be null: Hashtable.Add accepts null values, and OnShow's as casts pass
	/// them through.
	/// </summary>
	public static void UploadChooseAlert(UpdateChooseHandler callback ,string txt_content)
	{
		Hashtable ht = new Hashtable();
		ht.Add("callBack",callback);
		ht.Add("txt_content",txt_content);
		
		Common.ui.OpenPopUpWindow(UIWinName.UPDATE_CHOOSE_POP,ht,true);
	}

}
