/*
 * Account panel showing the player's nick, avatar and role id, with a binding form when the
 * account is unbound and a bound view otherwise. Binding takes two steps: first a code request,
 * whose success starts a 60-second cooldown refreshed by Update. Then a save validates every field
 * and sends them to InfoModel with the accId stored in PlayerPrefs. A separate form changes the
 * password. Success notifications clear the inputs; OnShow registers for them, and OnHide
 * unregisters and empties every input.
 */
using UnityEngine;
using System.Collections.Generic;
using Game.FrameWork;
using Game.FrameWork.Interfaces;
using System.Text.RegularExpressions;

public class ZhxxUIWinMediator : GWindow,INoticeResponder {
	/// <summary>
	/// The m_t_avatar.
	/// </summary>
	public UITexture m_t_avatar;
	/// <summary>
	/// The m_txt_name.
	/// </summary>
	public UILabel m_txt_name;
	/// <summary>
	/// The m_txt_id.
	/// </summary>
	public UILabel m_txt_id;
	/// <summary>
	/// The m_txt_mail.
	/// </summary>
	public UILabel m_txt_mail;
	/// <summary>
	/// The m_input_email.
	/// </summary>
	public UIInput m_input_email;
	/// <summary>
	/// The m_input_pwd.
	/// </summary>
	public UIInput m_input_pwd;
	/// <summary>
	/// The m_input_r_pwd.
	/// </summary>
	public UIInput m_input_r_pwd;
	/// <summary>
	/// The m_input_old_pwd.
	/// </summary>
	public UIInput m_input_old_pwd;

	/// <summary>
	/// onPwdClick reads this field as the new password.
	/// </summary>
	public UIInput m_input_bind_pwd;

	/// <summary>
	/// The m_input_code_pwd.
	/// </summary>
	public UIInput m_input_code_pwd;

	/// <summary>
	/// The m_btn_change.
	/// </summary>
	public GameObject m_btn_change;
	/// <summary>
	/// The m_btn_save.
	/// </summary>
	public GameObject m_btn_save;
	/// <summary>
	/// The m_btn_pwd.
	/// </summary>
	public GameObject m_btn_pwd;
	/// <summary>
	/// The m_go_bind.
	/// </summary>
	public GameObject m_go_bind;
	/// <summary>
	/// The m_go_binded.
	/// </summary>
	public GameObject m_go_binded;

	/// <summary>
	/// The m_btn_get_code.
	/// </summary>
	public GameObject m_btn_get_code;

	/// <summary>
	/// The m_txt_cool.
	/// </summary>
	public UILabel m_txt_code_cool;

	/// <summary>
	/// The m_btn_dev.
	/// </summary>
	public GameObject m_btn_dev;

	/// <summary>
	/// The m_txt_title.
	/// </summary>
	public UILabel m_txt_title;

	/// <summary>
	/// Exactly one of the two avatar groups is active, chosen by whether diyHeadId is empty.
	/// </summary>
	public GameObject m_go_diy;
	public GameObject m_go_sys;
	public UITexture m_t_avatar_diy;

	#region MonoBehaviour
	InfoModel mInfoModel;
	
	IList<string> _noticeList = new string[] {
		InfoNote.MV_BIND_ROLE_SUCC,
		InfoNote.MV_CHANGE_PWD_SUCC,
		InfoNote.MV_BIND_VALIDATION_SUCC,
	};
	
	void Awake(){
		mInfoModel = Common.facade.RetrieveModel(InfoModel.NAME) as InfoModel;
		UIEventListener.Get(m_btn_change).onClick = onChangeClick;
		UIEventListener.Get(m_btn_save).onClick = onSaveClick;
		UIEventListener.Get(m_btn_pwd).onClick = onPwdClick;
		UIEventListener.Get (m_btn_dev).onClick = onDevClick;
		UIEventListener.Get (m_btn_get_code).onClick = onGeCodeClick;
	}

	private void onGeCodeClick(GameObject go){
		string email = m_input_email.value;
		// Accepts exactly 11 digits starting with 1, such as 10000000000; anything else shows a
		// tip and sends nothing.
		Regex regex = new Regex( @"^1\d{10}$");

		if (!regex.IsMatch(email))
		{
			Common.ui.ShowTips("UI/Common/ShowInfoTip", Lang.Get("email_format_err_tip"));
			return;
		}

		mInfoModel.DoBindValidationAsk (email);
	}

	/// <summary>
	/// Time of the last successful code request, in realtimeSinceStartup seconds; it is 0 when no
	/// cooldown runs.
	/// </summary>
	private float cool_time_tick;
	/// <summary>
	/// Whole seconds left in the cooldown.
	/// </summary>
	private int cool_time ;
	/// <summary>
	/// Lets Update keep recomputing the cooldown each frame.
	/// </summary>
	private bool isUpdateCool;
	private void setCoolTime(){
		// The result is truncated toward zero. A tick of 100.0 and a current time of 112.4 give 60
		// - 12.4 = 47.6, so 47. At 159.5 the result is 0 and the button re-enables.
		cool_time = (int)(60 - (Time.realtimeSinceStartup - cool_time_tick));
		if(cool_time > 0){
			isUpdateCool = true;
			m_btn_get_code.GetComponent<UIButton>().isEnabled = false;
			m_txt_code_cool.text = MyTools.TimeFormat(cool_time);
		}else{
			cool_time_tick = 0;
			isUpdateCool = false;
			m_btn_get_code.GetComponent<UIButton>().isEnabled = true;
			m_txt_code_cool.text = Lang.Get("m_get_code_tip");
		}
	}

	private void onDevClick(GameObject go){
		// Calls DoLoginAsk with Common.devId and an empty string; the button is shown only when
		// the account was bound at OnShow.
		mInfoModel.DoLoginAsk (Common.devId,string.Empty,0,false);
	}

	private void onPwdClick(GameObject go){
		string new_pwd = m_input_bind_pwd.value;
		string ola_pwd = m_input_old_pwd.value;

		// Both the old and new password must be non-empty before the request is sent.
		if ((new_pwd == string.Empty) || (ola_pwd == string.Empty)){
			Common.ui.ShowTips("UI/Common/ShowInfoTip", Lang.Get("pwd_none_tip"));
			return;
		}


		mInfoModel.DoChangePwdAsk (ola_pwd, new_pwd);
	}

	private void onSaveClick(GameObject go){
		string email = m_input_email.value;
		string pwd = m_input_pwd.value;
		string r_pwd = m_input_r_pwd.value;
		string code = m_input_code_pwd.value;
		
		Regex regex = new Regex( @"^1\d{10}$");
		
		// Checks run in order and the first failure shows its tip and stops, so a bad id format is
		// reported before an empty password.
		if (!regex.IsMatch(email))
		{
			Common.ui.ShowTips("UI/Common/ShowInfoTip", Lang.Get("email_format_err_tip"));
			return;
		}
		if(pwd == string.Empty){
			Common.ui.ShowTips("UI/Common/ShowInfoTip", Lang.Get("pwd_none_tip"));
			return;
		}
		if (pwd != r_pwd) {
			Common.ui.ShowTips("UI/Common/ShowInfoTip", Lang.Get("pwd_rpwd_err_tip"));
			return;
		}
		if (code == string.Empty){
			Common.ui.ShowTips("UI/Common/ShowInfoTip", Lang.Get("m_get_code_none_tip"));
			return;
		}

		// PlayerPrefs.GetString returns an empty string when the accId key is missing.
		string newUser = PlayerPrefs.GetString ("accId");
		
		mInfoModel.DoBindRoleAsk(newUser,email,pwd,code);
	}
	
	private void onChangeClick(GameObject go){
		Common.ui.OpenPopUpWindow("UI/Info/ChangeAccIdPop");
	}
	
	#endregion
	#region INoticeResponder INoticeResponder
	
	
	public IList<string> NotificationList(){
		return _noticeList;
	}
	
	public void NotifyHandler(INotification note){
		
		switch(note.Type){
		case InfoNote.MV_BIND_ROLE_SUCC:
			onBindRoleSucc();
			break;
		case InfoNote.MV_CHANGE_PWD_SUCC:
			onPwdSucc();
			break;
		case InfoNote.MV_BIND_VALIDATION_SUCC:
			onGetCodeSucc();
			break;
		}
	}

	private void onGetCodeSucc(){
		// Starting the cooldown from now makes setCoolTime disable the code button and show 60
		// seconds left.
		cool_time_tick = Time.realtimeSinceStartup;
		setCoolTime ();
		Common.ui.ShowTips("UI/Common/ShowInfoTip", Lang.Get("m_get_code_succ_tip"));
	}

	private void onPwdSucc(){
		m_input_pwd.value = string.Empty;
		m_input_bind_pwd.value = string.Empty;
		m_input_old_pwd.value = string.Empty ;
		m_input_r_pwd.value = string.Empty;
		Common.ui.ShowTips("UI/Common/ShowInfoTip", Lang.Get("pwd_change_succ"));
	}


	private void onBindRoleSucc(){
		// Setting isBindAcc locally makes updateInfo switch to the bound view without another
		// request.
		mInfoModel.selfRoleVO.isBindAcc = true;
		m_input_bind_pwd.value = string.Empty;
		m_input_pwd.value = string.Empty;
		m_input_old_pwd.value = string.Empty;
		m_input_r_pwd.value = string.Empty;
		updateInfo ();
	}
	#endregion

	private void updateInfo(){
		m_txt_name.text = mInfoModel.selfRoleVO.nick;

		// A non-empty diyHeadId is downloaded asynchronously into the diy texture. Otherwise the
		// built-in head icon is loaded by headId and shown in the callback.
		if(mInfoModel.selfRoleVO.diyHeadId != string.Empty){
			m_go_diy.SetActive(true);
			m_go_sys.SetActive(false);
			Common.imgDownload.SetAsyncImage(mInfoModel.selfRoleVO.diyHeadId, m_t_avatar_diy, 2);
		}else{
			m_go_diy.SetActive(false);
			m_go_sys.SetActive(true);
			Common.res.GetHeadIconPicId(mInfoModel.selfRoleVO.headId,( asset )=>{
				m_t_avatar.GetComponent<UITexture>().mainTexture = asset as Texture;
				m_t_avatar.gameObject.SetActive(true);
			});
		}

		m_txt_id.text = mInfoModel.selfRoleVO.roleId.ToString();
		m_txt_mail.text = string.Empty;
		// The bound view shows the accId from PlayerPrefs as the mail text.
		if (mInfoModel.selfRoleVO.isBindAcc) {
			m_go_binded.SetActive(true);
			m_go_bind.gameObject.SetActive(false);
			m_txt_mail.text = PlayerPrefs.GetString("accId");
			m_txt_title.text = Lang.Get("zhxx_title_2");
		}else{
			m_go_bind.gameObject.SetActive(true);
			m_go_binded.SetActive(false);
			m_txt_title.text = Lang.Get("zhxx_title_1");
		}
	}

	#region GWindow
	
	public override void OnShow (object data = null)
	{
		Common.facade.RegisterResponder(this);
		if (mInfoModel.selfRoleVO.isBindAcc) {
			m_btn_dev.SetActive(true);
		}else{
			m_btn_dev.SetActive(false);
		}
		updateInfo();
	}
	
	
	public override void OnHide ()
	{
		Common.facade.RemoveResponder(this);
		m_input_pwd.value = string.Empty;
		m_input_bind_pwd.value = string.Empty;
		m_input_old_pwd.value = string.Empty ;
		m_input_r_pwd.value = string.Empty;
		m_input_email.value = string.Empty;
		m_input_code_pwd.value = string.Empty;
	}
	#endregion


	/// <summary>
	/// The else branch covers a cool_time that was already 0 or less when the frame began, and
	/// resets the button and label the same way setCoolTime does.
	/// </summary>
	void Update(){
		if(isUpdateCool){
			if(cool_time >0){
				setCoolTime();
			}else{
				isUpdateCool = false;
				cool_time_tick = 0;
				m_btn_get_code.GetComponent<UIButton>().isEnabled = true;
				m_txt_code_cool.text = Lang.Get("m_get_code_tip");
			}
		}
	}
}
