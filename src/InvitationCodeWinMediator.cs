/*
 * Popup with a code input and close and OK buttons. OnShow and OnHide empty the input, and close
 * uses the window's winName. It subscribes to no notifications, so NotifyHandler receives nothing.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using Game.FrameWork.Interfaces;

public class InvitationCodeWinMediator : GWindow,INoticeResponder {
	
	public GameObject m_btn_colse;
	public GameObject m_btn_ok;
	
	public UILabel m_txt_code;
	public UILabel m_txt_num;
	public UILabel m_txt_rule;
	public UIInput m_input_code;
	
	private FriendModel mFriendModel;
	
	private IList<string> _noticeList = new string[] { 
		
	};
 
	private void Awake()
	{
		mFriendModel = Common.facade.RetrieveModel(FriendModel.NAME) as FriendModel;
		UIEventListener.Get(m_btn_colse).onClick = onColseClick;
		UIEventListener.Get(m_btn_ok).onClick = onOkClick;
	}
	
	private void onOkClick(GameObject go){
		// Pressing OK with an empty input returns at once.
		if(m_input_code.value == string.Empty){
			return;
		}
	}
	
	private void onColseClick(GameObject go)
	{
		Common.ui.ClosePopUpWinByName(winName);
	}
	
	public IList<string> NotificationList()
	{
		return _noticeList;
	}
	
	public void NotifyHandler(INotification note)
	{
		switch (note.Type) {
		}
	}
	
	public override void OnShow(object data = null)
	{
		m_input_code.value = string.Empty;
	}
	
	public override void OnHide()
	{
		m_input_code.value = string.Empty;
	}
}
