/*
 * A pop-up that asks for a verification code for an account and then checks it. "Get" validates
 * the account pattern, applies a 60-second resend gate and calls InfoModel. On the
 * "mv_get_code_succ" notice it starts a cooldown that Update counts down each frame on the get
 * button's label. "OK" submits account and code; on "mv_fix_code_succ" it opens FindPwdPop and
 * closes itself. lastSendtime, cool_time_tick and isUpdateCool are shared by the click handlers,
 * the notice handler and Update.
 */
using UnityEngine;
using System.Collections;
using System;
using System.Text.RegularExpressions;
using Game.FrameWork.Interfaces;
using System.Collections.Generic;

public class GetCodePop : GWindow, INoticeResponder
{
	private InfoModel mInfoModel;
	public GameObject m_btn_close;
	public GameObject m_btn_get;
	public GameObject m_btn_ok;
	public UIInput m_input_acc;
	public UIInput m_input_code;
	public UILabel m_txt_code_cool;
	/// <summary>
	/// Real time of the last confirmed code send; 0 means none since the window was last shown or
	/// hidden.
	/// </summary>
	private float lastSendtime = 0f;
	/// <summary>
	/// Start time of the visible cooldown; setCoolTime measures elapsed time from it.
	/// </summary>
	private float cool_time_tick = 0;
	private int cool_time = 0;
	private bool isUpdateCool = false;
	private IList<string> _noticeList = new string[] {"mv_get_code_succ", "mv_fix_code_succ", "mv_fix_code_fail"};
	public GetCodePop ()
	{
	}

	private void Awake ()
	{
		mInfoModel = Common.facade.RetrieveModel ("InfoModel") as InfoModel;
		UIEventListener.Get (m_btn_close).onClick = onCloseClick;
		UIEventListener.Get (m_btn_get).onClick = onGetClick;
		UIEventListener.Get (m_btn_ok).onClick = onOkClick;
	}

	private void onOkClick (GameObject go)
	{
		string code = m_input_code.value;
		// An empty code returns silently, with no tip.
		if (code == string.Empty) {
			return;
		}
		string acc = m_input_acc.value;
		// Accepts exactly 11 digits starting with 1, e.g. "13800000000"; any other length or
		// leading digit fails.
		Regex parten = new Regex (@"^1\d{10}$");
		if (!parten.IsMatch (acc)) {
			Common.ui.ShowTips ("UI/Common/ShowInfoTip", Lang.Get ("email_format_err_tip"));
			return;
		}
		mInfoModel.DoSubmitValidationAsk (acc, code);
	}

	private void setCoolTime ()
	{
		// Remaining whole seconds, truncated. With tick 100.0 and now 115.4: 60 - 15.4 = 44.6,
		// stored as 44.
		cool_time = (int)(60f - (Time.realtimeSinceStartup - cool_time_tick));
		if (cool_time > 0) {
			isUpdateCool = true;
			m_btn_get.GetComponent<UIButton> ().isEnabled = false;
			m_txt_code_cool.text = MyTools.TimeFormat (cool_time);
		} else {
			cool_time_tick = 0;
			isUpdateCool = false;
			m_btn_get.GetComponent<UIButton> ().isEnabled = true;
			m_txt_code_cool.text = Lang.Get ("m_get_code_tip");
		}
	}

	private void Update ()
	{
		// While the cooldown runs, setCoolTime recomputes from real time each frame. A frame-rate
		// change therefore cannot skew the count.
		if (isUpdateCool) {
			if (cool_time > 0) {
				setCoolTime ();
			} else {
				isUpdateCool = false;
				cool_time_tick = 0;
				m_btn_get.GetComponent<UIButton> ().isEnabled = true;
				m_txt_code_cool.text = Lang.Get ("m_get_code_tip");
			}
		}
	}

	private void onGetClick (GameObject go)
	{
		string acc = m_input_acc.value;
		Regex parten = new Regex (@"^1\d{10}$");
		if (!parten.IsMatch (acc)) {
			Common.ui.ShowTips ("UI/Common/ShowInfoTip", Lang.Get ("email_format_err_tip"));
			return;
		}
		// The lastSendtime != 0 check skips the gate when no code has been sent yet. A second
		// request within 60 s of the last success gets a tip instead.
		if (Time.realtimeSinceStartup - lastSendtime < 60f && lastSendtime != 0) {
			Common.ui.ShowTips ("UI/Common/ShowInfoTip", Lang.Get ("m_get_code_less_time_tip"));
			return;
		}
		mInfoModel.DoGetValidationAsk (acc);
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
		case "mv_get_code_succ":
			onGetCodeSucc ();
			break;
		case "mv_fix_code_succ":
			onFixCodeSucc ();
			break;
		case "mv_fix_code_fail":
			
			break;
		}
	}

	private void onFixCodeSucc ()
	{
		Common.ui.OpenPopUpWindow ("UI/Info/FindPwdPop", null, true);
		Common.ui.ClosePopUpWinByName (winName);
	}

	private void onGetCodeSucc ()
	{
		Common.ui.ShowTips ("UI/Common/ShowInfoTip", Lang.Get ("m_get_code_succ_tip"));
		// Both timestamps are taken only on server success, so a failed request starts neither the
		// send gate nor the cooldown.
		lastSendtime = Time.realtimeSinceStartup;
		cool_time_tick = Time.realtimeSinceStartup;
		setCoolTime ();
	}

	public override void OnHide ()
	{
		clearInfo ();
	}

	private void clearInfo ()
	{
		// Resetting lastSendtime lifts the resend gate on reopen. The cooldown tick and the button
		// state are left as they were.
		lastSendtime = 0;
		m_input_acc.value = string.Empty;
		m_input_code.value = string.Empty;
	}

	public override void OnShow (object data = null)
	{
		clearInfo ();
	}

}
