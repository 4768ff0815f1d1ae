/*
 * Popup that shows the string passed to OnShow in a scrollable label and closes from its button.
 * Each show sets ClientSocketState.sysNoticeNewState to 1. Non-string data gives a null text, and
 * hiding empties the label.
 */
using UnityEngine;

public class SendNoticePop : GWindow {
	/// <summary>
	/// The m_btn_close.
	/// </summary>
	public GameObject m_btn_close;
	/// <summary>
	/// The m_txt_desc.
	/// </summary>
	public UILabel m_txt_desc;
	/// <summary>
	/// The m_scroll_view.
	/// </summary>
	public UIScrollView m_scroll_view;
	#region MonoBehaviour
	void Awake(){
		UIEventListener.Get(m_btn_close).onClick = onBtnCloseClick;
	}
	#endregion

	#region Interfaces
	private void onBtnCloseClick(GameObject go){
		Common.ui.ClosePopUpWinByName(winName);
	}
	
	#endregion

	#region GWindow
	
	public override void OnShow (object data = null)
	{
		ClientSocketState.sysNoticeNewState = 1;
		string desc = data as string;
		m_txt_desc.text = desc;
		m_scroll_view.ResetPos();
	}
	
	
	public override void OnHide ()
	{
		m_txt_desc.text = string.Empty;
	}

	#endregion
}
