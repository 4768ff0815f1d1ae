/*
 * Detail popup for a single MsgVO opened from the message list. OnShow stores the message, asks
 * InfoModel for the sender's role data, and shows the accept and decline buttons only for type 0
 * messages. The info label is filled when mv_get_other_role_succ arrives. Accept and decline send
 * DoInviteResultAsk with 1 or 0, and the popup closes itself on mv_invite_result_succ. The other
 * button opens the social window for the message's roleId.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using Game.FrameWork.Interfaces;

public class MsgAddTeamPop : GWindow,INoticeResponder
{
	private IList<string> _noticeList = new string[]{
		"mv_invite_result_succ",
		"mv_get_other_role_succ"
		};

	private TeamModel mTeamModel;
	private InfoModel mInfoModel;

	public UILabel m_txt_info;
	public GameObject m_btn_cancel;
	public GameObject m_btn_ok;
	public GameObject m_btn_Close;
	public GameObject m_btn_other;

	private MsgVO vo;

	void Awake ()
	{
		mTeamModel = Common.facade.RetrieveModel ("TeamModel") as TeamModel;
		mInfoModel = Common.facade.RetrieveModel ("InfoModel") as InfoModel;

		UIEventListener.Get (m_btn_cancel).onClick = onCancelClick;
		UIEventListener.Get (m_btn_ok).onClick = onOkClick;
		UIEventListener.Get (m_btn_Close).onClick = onCloseClick;
		UIEventListener.Get (m_btn_other).onClick = onOtherClick;
	}

	void onOtherClick (GameObject go)
	{
		// A roleId of 0 or below opens nothing.
		if (vo.roleId > 0) {
			Hashtable d = new Hashtable();
			d["roleId"] = vo.roleId;
			Common.ui.OpenPopUpWindow ("UI/Social/SocialUIWin",d, true);
		}
	}

	void onCloseClick (GameObject go)
	{
		Common.ui.ClosePopUpWinByName ("UI/Msg/MsgAddTeamPop");
	}

	void onCancelClick (GameObject go)
	{
		mTeamModel.DoInviteResultAsk (vo.id, 0);
	}

	void onOkClick (GameObject go)
	{
		mTeamModel.DoInviteResultAsk (vo.id, 1);
	}

	public IList<string> NotificationList ()
	{
		return _noticeList;
	}

	public void NotifyHandler (global::Game.FrameWork.Interfaces.INotification note)
	{
		switch(note.Type)
		{
		case "mv_invite_result_succ":
			onResultSucc();
			break;
		case "mv_get_other_role_succ":
			onGetOtherRoleSucc();
			break;
		default:
			break;
		}
	}


	void onResultSucc ()
	{
		Common.ui.ClosePopUpWinByName ("UI/Msg/MsgAddTeamPop");
	}

	void onGetOtherRoleSucc ()
	{
		// The text comes from the stored message, so the role reply only decides when the label
		// gets set.
		m_txt_info.text = vo.info;
	}

	public override void OnShow (object data = null)
	{
		vo = data as MsgVO;
		// Runs before the button setup; the label keeps its previous text until the reply arrives.
		mInfoModel.DoGetOtherRoleAsk (vo.roleId);

		// Any type other than 0 hides both answer buttons, so the message can only be read.
		if (vo.type == 0) {
			m_btn_cancel.SetActive (true);
			m_btn_ok.SetActive (true);
		} else {
			m_btn_cancel.SetActive (false);
			m_btn_ok.SetActive (false);
		}
	}

	public override void OnHide ()
	{
	}
}
