/*
 * Popup that fills its description label from StaticDataModel.staticVHInfo and resets the scroll
 * view on each show; the close button closes it by winName.
 */
using UnityEngine;

public class VHInfoPop : GWindow {

	public GameObject m_btn_close;
	public UILabel m_txt_desc;
	public UIScrollView m_scroll_view;

	private void Awake(){
		UIEventListener.Get(m_btn_close).onClick = onBtnCloseClick;
	}

	/// <summary>
	/// 关闭
	/// </summary>
	private void onBtnCloseClick(GameObject go){
		Common.ui.ClosePopUpWinByName (winName);
	}

	public override void OnShow (object data = null)
	{
		m_txt_desc.text = StaticDataModel.staticVHInfo;
		m_scroll_view.ResetPos ();
	}

	public override void OnHide ()
	{
		
	
	}

}
