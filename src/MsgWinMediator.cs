/*
 * Message list window. OnShow asks MsgModel for the messages, and mv_get_message_list_succ
 * rebuilds the looper from msgList. A deletion or an invite result triggers a fresh request, so
 * the list is redrawn from the model instead of being edited in place. Each rebuilt cell gets a
 * click handler that marks the message read and opens MsgAddTeamPop. Each cell's delete button
 * asks the model to delete that message by id.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using Game.FrameWork.Interfaces;

public class MsgWinMediator : GWindow, INoticeResponder
{
	public GameObject m_btn_back;
	public UIScrollViewLooper m_looper;

	private IList<string> _noticeList = new string[]{
		"mv_get_message_list_succ",
		"mv_invite_result_succ",
		"mv_delete_message_succ"
		};

	private TeamModel mTeamModel;
	private MsgModel mMsgModel;
	private InfoModel mInfoModel;

	void Awake ()
	{
		mMsgModel = Common.facade.RetrieveModel ("MsgModel") as MsgModel;
		mTeamModel = Common.facade.RetrieveModel ("TeamModel") as TeamModel;
		mInfoModel = Common.facade.RetrieveModel ("InfoModel") as InfoModel;

		UIEventListener.Get (m_btn_back).onClick = onBackClick;
	}

	void onBackClick (GameObject go)
	{
		// A teamState of -1 switches straight to the team window instead of stepping back through
		// the window history.
		if (mInfoModel.selfRoleVO.teamState == -1) {
			Common.ui.SwitchWin ("UI/Team/TeamWin",null,true,false);
		} else {
			Common.ui.WinBack (null);
		}
	}

	public IList<string> NotificationList ()
	{
		return _noticeList;
	}

	public void NotifyHandler (global::Game.FrameWork.Interfaces.INotification note)
	{
		switch(note.Type)
		{
		case "mv_get_message_list_succ":
			onMsgListSucc();
			break;
		case "mv_invite_result_succ":
			onInviteResultSucc();
			break;
		case "mv_delete_message_succ":
			onDelMsgSucc();
			break;
		default:
			break;
		}
	}

	void onDelMsgSucc ()
	{
		mMsgModel.DoGetMessageAsk ();
	}

	void onInviteResultSucc ()
	{
		mMsgModel.DoGetMessageAsk ();
	}

	void onMsgListSucc ()
	{
		updateList ();
	}

	public override void OnShow (object data = null)
	{
		mMsgModel.DoGetMessageAsk();
	}

	public override void OnHide ()
	{
		// Hiding also closes any detail popup that was opened from this list.
		m_looper.Clear ();
		Common.ui.ClosePopUpWinByName ("UI/Msg/MsgAddTeamPop");
	}

	void updateList ()
	{
		// The looper is cleared before refilling, so repeated replies do not stack duplicate rows.
		m_looper.Clear ();
		m_looper.elementPrefabName = "UI/Msg/MsgItem";
		for (int i = 0; i < mMsgModel.msgList.Count; i++) {

			m_looper.AddElementVO (mMsgModel.msgList [i]);
		}

		m_looper.m_element_grid.playAnimNum = 8;
		m_looper.m_element_grid.needPlayAnim = true;
		m_looper.StartLoop ();
		// Handlers are wired to the elements elementsList holds once StartLoop has run.
		for (int i = 0; i < m_looper.elementsList.Count; i++) {
			MsgItem item = m_looper.elementsList [i].GetComponent<MsgItem> ();
			UIEventListener.Get (item.gameObject).onClick = onMsgItemClick;
			UIEventListener.Get (item.m_btn_del).onClick = onMsgDelClick;
		}
	}

	void onMsgDelClick (GameObject go)
	{
		// Requires the delete button to be a direct child of the object that carries MsgItem.
		MsgVO msgVO = go.transform.parent.GetComponent<MsgItem> ().vo as MsgVO;
		if (msgVO != null) {
			mMsgModel.DoDeletMessageAsk (msgVO.id);
		}
	}

	void onMsgItemClick (GameObject go)
	{
		MsgItem item = go.GetComponent<MsgItem> ();
		MsgVO msgVO = item.vo as MsgVO;
		if (msgVO != null) {
			// Clearing isNew on the VO before calling setIsNew hides the marker at once, before
			// the popup opens.
			msgVO.isNew = false;
			item.setIsNew();
			Common.ui.OpenPopUpWindow ("UI/Msg/MsgAddTeamPop", msgVO, true);
		}
	}

}
