/*
 * Popup that shows the share text passed to OnShow together with a coin badge, and hands that text
 * to Common.shareTools.ShareAPI when the ok button is clicked. The badge is refreshed on show and
 * on the share-coin success notification.
 */
using UnityEngine;
using System.Collections.Generic;
using Game.FrameWork;
using Game.FrameWork.Interfaces;

public class SharePop : GWindow,INoticeResponder {
	public UILabel m_txt_desc;
	public GameObject m_btn_cancel;
	public GameObject m_btn_ok;
	public GameObject m_share_coin_go;
	public UILabel m_share_coin_txt;

	InfoModel mInfoModel;

	/// <summary>
	/// Text kept for onShareClick; it is emptied on hide.
	/// </summary>
	private string desc = string.Empty;

	#region MonoBehaviour
	private void Awake(){
		mInfoModel = Common.facade.RetrieveModel(InfoModel.NAME) as InfoModel;
		UIEventListener.Get(m_btn_cancel).onClick = onCancelClick;
		UIEventListener.Get(m_btn_ok).onClick = onShareClick;
	}

	#endregion

	#region Interfaces
	private void onShareClick(GameObject go){
		Common.shareTools.ShareAPI (desc,string.Empty);
	}

	private void onCancelClick(GameObject go){
		Common.ui.ClosePopUpWinByName (winName);
	}

	#endregion

	#region GWindow

	public override void  OnShow (object data = null)
	{
		// Null data leaves the label and badge as they were.
		if (data != null) {
			desc = data as string;
			m_txt_desc.text = desc;
			onShareCoinSucc();
		}
	}
	
	public override void  OnHide ()
	{
		
		m_txt_desc.text = string.Empty;
		desc = string.Empty;
	}
	#endregion


	/// <summary>
	/// Only the share-coin success notification is handled.
	/// </summary>
	private IList<string> _noticeList = new string[]{
		InfoNote.MV_GET_SHARE_COIN_SUCC, 
	};
	#region INoticeResponder INoticeResponder
	
	
	public IList<string> NotificationList(){
		return _noticeList;
	}
	
	public void NotifyHandler(INotification note){
		switch (note.Type) {
		case InfoNote.MV_GET_SHARE_COIN_SUCC:
			onShareCoinSucc();
			break;
		}
	}
	#endregion

	/// <summary>
	/// Ons the share coin succ.
	/// </summary>
	private void onShareCoinSucc(){
		// The badge shows only a positive shareCoin; zero or less hides it.
		if(mInfoModel.selfRoleVO.shareCoin > 0){
			m_share_coin_go.SetActive(true);
			m_share_coin_txt.text = mInfoModel.selfRoleVO.shareCoin.ToString();
		}else{
			m_share_coin_go.SetActive(false);
		}
	}
}
