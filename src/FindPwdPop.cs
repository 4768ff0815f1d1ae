/*
 * A pop-up where the user types a new password twice and submits it. The OK handler rejects an
 * empty password or a mismatched repeat with a tip; otherwise it hands the password to InfoModel.
 * The window then waits for the "mv_reset_pwd_succ" notice, which shows a success tip and closes
 * it. Both fields are emptied on show and on hide, so no earlier entry survives a reopen.
 * GetCodePop opens this window once its code check succeeds.
 */
using UnityEngine;
using System.Collections;
using Game.FrameWork.Interfaces;
using System.Collections.Generic;

public class FindPwdPop : GWindow, INoticeResponder
{
	public UIInput m_input_pwd;
	public UIInput m_input_r_pwd;
	public GameObject m_btn_ok;
	public GameObject m_btn_close;
	private InfoModel mInfoModel;
	/// <summary>
	/// The only notice this window answers; NotifyHandler switches on the same string.
	/// </summary>
	private IList<string> _noticeList = new string[] {"mv_reset_pwd_succ"};
	public FindPwdPop ()
	{
	}

	private void Awake ()
	{
		// Resolved once in Awake and reused by the OK handler, so Awake must run before any click.
		mInfoModel = Common.facade.RetrieveModel ("InfoModel") as InfoModel;
		UIEventListener.Get (m_btn_close).onClick = onCloseClick;
		UIEventListener.Get (m_btn_ok).onClick = onOkClick;
	}

	private void onOkClick (GameObject go)
	{
		string pwd = m_input_pwd.value;
		string r_pwd = m_input_r_pwd.value;
		// The empty check comes first, so an empty pair gets the "none" tip rather than the
		// mismatch tip.
		if (pwd == string.Empty) {
			Common.ui.ShowTips ("UI/Common/ShowInfoTip", Lang.Get ("pwd_none_tip"));
			return;
		}
		
		if (pwd != r_pwd) {
			Common.ui.ShowTips ("UI/Common/ShowInfoTip", Lang.Get ("pwd_rpwd_err_tip"));
			return;
		}
		// The window stays open here; it closes only when the success notice arrives.
		mInfoModel.DoSubmitPasswordAsk (pwd);
	}

	private void onCloseClick (GameObject go)
	{
		Common.ui.ClosePopUpWinByName (winName);
	}

	public IList<string> NotificationList ()
	{
		return _noticeList;
	}

	public void NotifyHandler (INotification note)
	{
		switch (note.Type) {
		case "mv_reset_pwd_succ":
			onResetPwdSucc ();
			break;
		}
	}

	private void onResetPwdSucc ()
	{
		Common.ui.ShowTips ("UI/Common/ShowInfoTip", Lang.Get ("m_reset_pwd_succ"));
		Common.ui.ClosePopUpWinByName (winName);
	}

	public override void OnHide ()
	{
		clearInfo ();
	}

	private void clearInfo ()
	{
		m_input_pwd.value = string.Empty;
		m_input_r_pwd.value = string.Empty;
	}

	public override void OnShow (object data = null)
	{
		clearInfo ();
	}

}
