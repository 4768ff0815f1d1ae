/*
 * The personal-info panel: it shows the player's avatar, name, level, experience, city, team,
 * battle stats, rank and country from InfoModel.selfRoleVO. It registers for notices on show and
 * removes itself on hide, so refreshes only arrive while visible. The sex and IP-visibility
 * buttons flip a local 0/1 value, redraw right away and then send the change to the server. Server
 * notices redraw from those same fields. The avatar and name buttons only open other pop-ups.
 */
using UnityEngine;
using System.Collections.Generic;
using Game.FrameWork.Interfaces;
using System;

public class GrxxUIWinMediator : GWindow, INoticeResponder
{
	public UITexture m_t_avatar;
	public UILabel m_txt_name;
	public UILabel m_txt_lv;
	public UILabel m_txt_exp;
	public UILabel m_txt_Ip;
	public UILabel m_txt_team;
	public UILabel m_txt_times;
	public UILabel m_txt_rank;
	public UILabel m_txt_gjcs;
	public UILabel m_txt_ztss;
	public UILabel m_txt_zdtz;
	public UILabel m_txt_max_kill;
	public UITexture m_t_coutry;
	public GameObject m_btn_change;
	public GameObject m_btn_change_name;
	public GameObject m_s_nick_tip;
	public GameObject m_btn_showIp;
	public GameObject m_s_showIP;
	public GameObject m_btn_sex;
	public GameObject m_s_woman;
	public GameObject m_s_man;
	public GameObject m_go_diy;
	public GameObject m_go_sys;
	public UITexture m_t_avatar_diy;
	private InfoModel mInfoModel;
	/// <summary>
	/// 0/1 flag mirrored from selfRoleVO.ipState. 1 shows m_s_showIP.
	/// </summary>
	private int ipState = 0;
	/// <summary>
	/// 0/1 flag mirrored from selfRoleVO.sex. 0 shows the man marker, 1 the woman marker.
	/// </summary>
	private int sex = 0;
	private IList<string> _noticeList = new string[] {"mv_refresh_role_info_succ", "mv_ip_change_succ", "gm_player_achievement_update", "mv_sex_change_succ"};
	public GrxxUIWinMediator ()
	{
	}

	private void Awake ()
	{
		mInfoModel = Common.facade.RetrieveModel ("InfoModel") as InfoModel;
		// The avatar image and the change button share one handler, so a tap on either opens the
		// head chooser.
		UIEventListener.Get (m_t_avatar.gameObject).onClick = onHeadChangeClick;
		UIEventListener.Get (m_btn_change).onClick = onHeadChangeClick;
		UIEventListener.Get (m_btn_change_name).onClick = onNameChangeClick;
		UIEventListener.Get (m_btn_showIp).onClick = onShowIPClick;
		UIEventListener.Get (m_btn_sex).onClick = onSexClick;
	}

	private void onNameChangeClick (GameObject go)
	{
		Common.ui.OpenPopUpWindow ("UI/Info/ChangeNickPop", null, true);
	}

	private void onHeadChangeClick (GameObject go)
	{
		Common.ui.OpenPopUpWindow ("UI/Info/ChooseHeadPop", null, true);
	}

	public IList<string> NotificationList ()
	{
		return _noticeList;
	}

	public void NotifyHandler (INotification note)
	{
		switch (note.Type) {
		case "mv_refresh_role_info_succ":
			updateInfo ();
			break;
		case "gm_player_achievement_update":
			onInfoUpdate ();
			break;
		case "mv_ip_change_succ":
			setIP ();
			break;
		case "mv_sex_change_succ":
			setSex ();
			break;
		}
	}

	private void onSexClick (GameObject go)
	{
		// Only 0 and 1 toggle. Any other value is left as is but still redrawn and sent.
		if (sex == 0) {
			sex = 1;
		} else if (sex == 1) {
			sex = 0;
		}
		// The UI updates before the request, so the marker changes at once whatever the server
		// later replies.
		setSex ();
		mInfoModel.DoChangeSexAsk (sex);
	}

	private void onShowIPClick (GameObject go)
	{
		if (ipState == 0) {
			ipState = 1;
		} else if (ipState == 1) {
			ipState = 0;
		}
		setIP ();
		mInfoModel.DoChangeIpStateAsk (ipState);
	}

	private void setIP ()
	{
		// ipState 1 turns the m_s_showIP marker on; 0 turns it off.
		bool ishide = ipState == 0 ? false : true;
		m_s_showIP.SetActive (ishide);
	}

	private void setSex ()
	{
		bool isMan = sex == 0 ? true : false;
		m_s_man.SetActive (isMan);
		m_s_woman.SetActive (!isMan);
	}

	private void onInfoUpdate ()
	{
		// The nick tip shows only when the shared ClientSocketState flag equals exactly 1.
		bool ishide = ClientSocketState.gm_player_change_nick_update == 1 ? true : false;
		m_s_nick_tip.SetActive (ishide);
	}

	public override void OnShow (object data = null)
	{
		// Registered here and removed in OnHide, so notices reach this panel only while it is
		// shown.
		Common.facade.RegisterResponder (this);
		updateInfo ();
		onInfoUpdate ();
	}

	public override void OnHide ()
	{
		Common.facade.RemoveResponder (this);
	}

	private void updateInfo ()
	{
		// A non-empty diyHeadId selects the custom-avatar group and loads its image
		// asynchronously. Otherwise the built-in head group shows and its icon is loaded by headId
		// through a callback.
		if (mInfoModel.selfRoleVO.diyHeadId != string.Empty) {
			m_go_diy.SetActive (true);
			m_go_sys.SetActive (false);
			Common.imgDownload.SetAsyncImage (mInfoModel.selfRoleVO.diyHeadId, m_t_avatar_diy, 2);
		} else {
			m_go_diy.SetActive (false);
			m_go_sys.SetActive (true);
			// The texture is set and the avatar made visible only inside the callback, once the
			// asset is loaded.
			Common.res.GetHeadIconPicId (mInfoModel.selfRoleVO.headId, delegate(UnityEngine.Object asset) {
				m_t_avatar.GetComponent<UITexture> ().mainTexture = asset as Texture;		
				m_t_avatar.gameObject.SetActive (true);
			});
		}

		m_txt_name.text = mInfoModel.selfRoleVO.nick;
		m_txt_lv.text = Lang.Get ("txt_lv_tip") + mInfoModel.selfRoleVO.lv.ToString ();
		m_txt_exp.text = mInfoModel.selfRoleVO.exp.ToString () + "/" + mInfoModel.selfRoleVO.maxExp;
		m_txt_Ip.text = Common.city;
		m_txt_team.text = mInfoModel.selfRoleVO.teamName;
		m_txt_times.text = mInfoModel.selfRoleVO.battleNum.ToString ();
		//-1 未上榜 “--”
		m_txt_rank.text = mInfoModel.selfRoleVO.topRank == -1 ? "--" : mInfoModel.selfRoleVO.topRank.ToString ();
		m_txt_ztss.text = mInfoModel.selfRoleVO.killNum.ToString ();
		m_txt_gjcs.text = mInfoModel.selfRoleVO.winCount.ToString ();
		m_txt_zdtz.text = MyTools.WeightFormat (mInfoModel.selfRoleVO.maxWeight);
		m_txt_max_kill.text = mInfoModel.selfRoleVO.killMax.ToString ();
		// With no country id the flag texture is not touched and keeps whatever it last showed.
		if (Common.country_id != string.Empty) {
			Common.res.GetCountry (Common.country_id, delegate (UnityEngine.Object asset) {
				m_t_coutry.mainTexture = asset as Texture;
				
			});
		}
		// Local flags are reloaded from the model on every refresh. Later toggles start from the
		// server's values.
		ipState = mInfoModel.selfRoleVO.ipState;
		setIP ();
		sex = mInfoModel.selfRoleVO.sex;
		setSex ();
	}
}
