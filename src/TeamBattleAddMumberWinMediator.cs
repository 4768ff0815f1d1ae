/*
 * Lets the player pick candidates and send them a team invite. OnShow asks BattleModel for the
 * candidate list, and the "mv_get_allow_group_succ" notification then rebuilds two looped lists:
 * type 0 goes into m_looper_dy and type 1 into m_looper_hf. chooseIds holds the selected role ids
 * and is kept in step with each VO's isSelect flag by the choose buttons. Sending with a non-empty
 * selection issues the invite request, and "mv_invite_group_succ" then shows a tip and closes the
 * window.
 */
using System.Collections.Generic;
using Game.FrameWork.Interfaces;
using UnityEngine;
using System.Collections;
using System;

public class TeamBattleAddMumberWinMediator : GWindow , INoticeResponder {
	public GameObject m_btn_sent;
	public GameObject m_s_close;
	public UIScrollViewLooper m_looper_hf;
	public UIScrollViewLooper m_looper_dy;

	private BattleModel mBattleModel;

	/// <summary>
	/// Role ids picked for the invite; rebuilt from isSelect on each list update and emptied when
	/// the window hides.
	/// </summary>
	private List<long> chooseIds = new List<long> ();
	
	private IList<string> _noticeList = new string[] {
		"mv_get_allow_group_succ" , "mv_invite_group_succ"
	};

	private void Awake(){
		mBattleModel = Common.facade.RetrieveModel ("BattleModel") as BattleModel;

		UIEventListener.Get(m_btn_sent).onClick = onSendClick;
		UIEventListener.Get (m_s_close).onClick = onCloseClick;

	}
	/// <summary>
	/// 关闭
	/// </summary>
	/// <param name="go">Go.</param>
	private void onCloseClick(GameObject go){
		Common.ui.ClosePopUpWinByName ("UI/Battle/TeamBattleAddMumberWin");
	}

	/// <summary>
	/// 发送组队邀请请求
	/// </summary>
	/// <param name="go">Go.</param>
	private void onSendClick(GameObject go) {

		// With nothing selected, the button just closes the window instead of sending an empty
		// invite.
		if (chooseIds.Count > 0) {
			mBattleModel.DoInviteGroupAsk (chooseIds);
		} else {
			Common.ui.ClosePopUpWinByName ("UI/Battle/TeamBattleAddMumberWin");
		}
	
	}

	public IList<string> NotificationList ()
	{
		return _noticeList;
	}

	public void NotifyHandler (INotification note)
	{
		switch (note.Type) {
		case "mv_get_allow_group_succ":
			onGetAllowGroupSucc ();
			break;
		case "mv_invite_group_succ":
			onInviteGroupSucc ();
			break;
		}
	}

	/// <summary>
	/// 发送成功
	/// </summary>
	private void onInviteGroupSucc () {
		Common.ui.ShowTips ("UI/Common/ShowInfoTip",Lang.Get("role_invite_send_tip"));
		Common.ui.ClosePopUpWin (gameObject);
	}

	/// <summary>
	/// 获得组队邀请列表成功
	/// </summary>
	private void onGetAllowGroupSucc () {
		updateList ();


	}


	public override void OnShow (object data = null)
	{	
		//请求允许组队好友列表
		mBattleModel.DoGetAllowGroupAsk ();
	}

	public override void OnHide ()
	{
		//隐藏
		m_looper_hf.Clear ();
		m_looper_dy.Clear ();
		chooseIds.Clear ();
	}

	/// <summary>
	/// 更新好友
	/// </summary>
	private void updateList () {
		m_looper_hf.Clear ();
		m_looper_dy.Clear ();
		m_looper_hf.elementPrefabName = "UI/Battle/TeamBattleAddMumberItem";
		m_looper_dy.elementPrefabName = "UI/Battle/TeamBattleAddMumberItem";
		// Cleared before re-adding, so ids taken from isSelect are not doubled when the list is
		// rebuilt.
		chooseIds.Clear ();
		
		for (int i =0 ; i < mBattleModel.teamBattleMumberList.Count; i ++) {
			TeamBattleMumberVO vo = mBattleModel.teamBattleMumberList [i];
			if (vo.type == 0) {
				m_looper_dy.AddElementVO (vo);
			} else if (vo.type == 1) {
				m_looper_hf.AddElementVO (vo);
			}
			if (vo.isSelect) {
				chooseIds.Add (vo.roleId);
			}
		}
		// Choose handlers are bound after StartLoop by iterating each looper's elementsList.
		m_looper_hf.StartLoop ();
		m_looper_dy.StartLoop ();
		for (int i =0 ; i < m_looper_hf.elementsList.Count; i++ ) {
			TeamBattleAddMumberItem item = m_looper_hf.elementsList [i].GetComponent<TeamBattleAddMumberItem> ();
			UIEventListener.Get(item.m_btn_choose).onClick = onCHooseClick;
		}
		
		for (int i =0 ; i < m_looper_dy.elementsList.Count; i++ ) {
			TeamBattleAddMumberItem item = m_looper_dy.elementsList [i].GetComponent<TeamBattleAddMumberItem> ();
			UIEventListener.Get(item.m_btn_choose).onClick = onCHooseClick;
		}
	}


	private void onCHooseClick(GameObject go){
		// Reads the VO from the item component on the clicked button's parent.
		TeamBattleMumberVO vo =  go.transform.parent.GetComponent<TeamBattleAddMumberItem> ().vo as TeamBattleMumberVO;
		// chooseIds is updated from the old flag before the flag is flipped, so the two stay in
		// step; for example, an unselected id is added and then isSelect becomes true.
		if (vo.isSelect) {
			chooseIds.Remove (vo.roleId);
		} else {
			chooseIds.Add (vo.roleId);
		}
		vo.isSelect = !vo.isSelect;
		refreshElementSelect ();
	}

	/// <summary>
	/// Refreshes the check mark of every element in both lists, not only the clicked one.
	/// </summary>
	private void refreshElementSelect () {
		for (int i =0 ; i < m_looper_hf.elementsList.Count; i ++) {
			TeamBattleAddMumberItem item = m_looper_hf.elementsList [i].GetComponent<TeamBattleAddMumberItem> ();
			item.setCheck ();
		}
		for (int i =0 ; i < m_looper_dy.elementsList.Count; i ++) {
			TeamBattleAddMumberItem item = m_looper_dy.elementsList [i].GetComponent<TeamBattleAddMumberItem> ();
			item.setCheck ();
		}
	}
}
