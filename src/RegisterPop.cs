/*
 * The registration pop-up. It asks the server for a suggested nickname on show and on refresh, and
 * requests a code for an 11-digit account starting with 1. Once the server confirms the code
 * request, it runs a 60-second cooldown on the code button. Create validates account, password,
 * nickname and code, sends them with the device id, and blocks repeat submits until a success or
 * failure notice. On success it stores the password in PlayerPrefs, starts a login check and
 * closes.
 */
using UnityEngine;
using System.Collections;
using System.Text.RegularExpressions;
using Game.FrameWork.Interfaces;
using System.Collections.Generic;

public class RegisterPop : GWindow, INoticeResponder
{
	public UIInput m_input_email;
	public UIInput m_input_pwd;
	public UIInput m_input_nick;
	public UIInput m_input_code;
	public GameObject m_btn_create;
	public GameObject m_btn_close;
	public GameObject m_btn_ref;
	public GameObject m_btn_get_code;
	public UILabel m_txt_code_cool;
	private InfoModel mInfoModel;
	private float cool_time_tick = 0;
	private int cool_time = 0;
	private bool isUpdateCool = false;
	/// <summary>
	/// Cleared on submit and set again by either create notice. This blocks duplicate submits while
	/// a request is pending.
	/// </summary>
	private bool cancreate = true;
	/// <summary>
	/// Kept from the submit so the success handler can save the same password.
	/// </summary>
	private string pwd = string.Empty;

	private IList<string> _noticeList = new string[] {"mv_create_role_succ", "mv_create_role_fail", "mv_get_nickname_succ", "mv_register_validation_succ"};
	public RegisterPop ()
	{
	}

	private void Awake ()
	{
		mInfoModel = Common.facade.RetrieveModel ("InfoModel") as InfoModel;
		UIEventListener.Get (m_btn_close).onClick = onCloseClick;
		UIEventListener.Get (m_btn_create).onClick = onCreateClick;
		UIEventListener.Get (m_btn_ref).onClick = onRefClick;
		UIEventListener.Get (m_btn_get_code).onClick = onGeCodeClick;
	}

	private void onGeCodeClick (GameObject go)
	{
		string email = m_input_email.value;
        Regex parten = new Regex(@"^1\d{10}$");
		if (!parten.IsMatch (email)) {
			Common.ui.ShowTips ("UI/Common/ShowInfoTip", Lang.Get ("email_format_err_tip"));
			return;
		}
		// Unlike GetCodePop there is no resend gate here; only the button cooldown after a server
		// success limits repeats.
		mInfoModel.DoRegisterValidationAsk (email);
	}

	private void setCoolTime ()
	{
		// The same countdown as GetCodePop: 60 minus elapsed real seconds, truncated, e.g. 12.7 s
		// elapsed gives 47.
		cool_time = (int)(60f - (Time.realtimeSinceStartup - cool_time_tick));
		if (cool_time > 0) {
			isUpdateCool = true;
			m_btn_get_code.GetComponent<UIButton> ().isEnabled = false;
			m_txt_code_cool.text = MyTools.TimeFormat (cool_time);
		} else {
			cool_time_tick = 0;
			isUpdateCool = false;
			m_btn_get_code.GetComponent<UIButton> ().isEnabled = true;
			m_txt_code_cool.text = Lang.Get ("m_get_code_tip");
		}
	}

	private void Update ()
	{
		if (isUpdateCool) {
			if (cool_time > 0) {
				setCoolTime ();
			} else {
				isUpdateCool = false;
				cool_time_tick = 0;
				m_btn_get_code.GetComponent<UIButton> ().isEnabled = true;
				m_txt_code_cool.text = Lang.Get ("m_get_code_tip");
			}
		}
	}

	private void onRefClick (GameObject go)
	{
		setNick ();
	}

	private void onCreateClick (GameObject go)
	{
		// Silently ignores clicks while a create request is in flight.
		if (!cancreate) {
			return;
		}
		string email = m_input_email.value;
		pwd = m_input_pwd.value;
		string nick = m_input_nick.value;
		string code = m_input_code.value;

        Regex parten = new Regex(@"^1\d{10}$");
		if (!parten.IsMatch (email)) {
			Common.ui.ShowTips ("UI/Common/ShowInfoTip", Lang.Get ("email_format_err_tip"));
			return;
		}

		if (pwd == string.Empty) {
			Common.ui.ShowTips ("UI/Common/ShowInfoTip", Lang.Get ("pwd_none_tip"));
			return;
		}
		
		if (m_input_nick.value == string.Empty) {
			Common.ui.ShowTips ("UI/Common/ShowInfoTip", Lang.Get ("nick_none_tip"));
			return;
		}
		if (code == string.Empty) {
			Common.ui.ShowTips ("UI/Common/ShowInfoTip", Lang.Get ("m_get_code_none_tip"));
			return;
		}
		// The checks run in order: account format, password, nickname, code. Only the first
		// failure shows a tip.
		mInfoModel.DoCreateRoleAsk (email, pwd, nick, 1, Common.devId,code);
		cancreate = false;
	}

	private void onCloseClick (GameObject go)
	{
		// Before any successful login, closing registration quits the application instead of
		// returning to another window.
		if (!Common.isLoginSucc) {
			Application.Quit ();
		} else {
			Common.ui.ClosePopUpWinByName ("UI/Info/RegisterPop");
		}
	}

	public IList<string> NotificationList ()
	{
		return _noticeList;
	}

	public void NotifyHandler (INotification note)
	{
		switch (note.Type) {
		case "mv_create_role_succ":
			onCreateRoleSucc ();
			break;
		case "mv_create_role_fail":
			cancreate = true;
			break;
		case "mv_get_nickname_succ":
			// The body is read as a string and fills the nickname field; a non-string body yields
			// null.
			onGetNickNameSucc (note.Body as string);
			break;
		case "mv_register_validation_succ"://onGetCodeSucc
			onGetCodeSucc ();
			break;
		}
	}

	private void onGetCodeSucc ()
	{
		Common.ui.ShowTips ("UI/Common/ShowInfoTip", Lang.Get ("m_get_code_succ_tip"));
		cool_time_tick = Time.realtimeSinceStartup;
		setCoolTime ();
	}

	private void onGetNickNameSucc (string nick)
	{
		m_input_nick.value = nick;
	}

	private void onCreateRoleSucc ()
	{

		//保存PWD
		PlayerPrefs.SetString ("pwd", pwd);
		// Called only after the password is saved, then cancreate is reset so the next show can
		// submit again.
		mInfoModel.checkLogin (false);
		cancreate = true;
		Common.ui.ClosePopUpWin (gameObject);
	}

	public override void OnShow (object data = null)
	{
		// The code field is not cleared here, unlike the other three inputs.
		m_input_email.value = string.Empty;
		m_input_pwd.value = string.Empty;
		m_input_nick.value = string.Empty;
		setNick ();
	}

	private void setNick ()
	{
		mInfoModel.DoGetNicknameAsk ();
	}

	public override void OnHide ()
	{
	}
}
