/*
 * Settings popup where each toggle drives a pair of open and close indicator objects. Most toggles
 * flip an int flag in Common between 1 and 0, store it in PlayerPrefs and redraw their pair. The
 * two music toggles flip booleans on Common.audio. The voice toggle asks BattleModel for a change
 * and redraws only on mv_voice_flag_back_succ. The pm toggle updates selfRoleVO immediately and
 * then sends its request. OnShow redraws every pair from the current state and fills the version
 * labels and the notice marker.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using Game.FrameWork.Interfaces;

public class SettingWinMediator : GWindow, INoticeResponder
{
	private IList<string> _noticeList = new string[]{
		"mv_voice_flag_back_succ"
	};

	/// <summary>
	/// Used here only for the voice flag request.
	/// </summary>
	private BattleModel mBattleModel;
	private InfoModel mInfoModel;

	//============================================
	public GameObject m_btn_close;
	public GameObject m_btn_ok;
	public GameObject m_btn_help;
	public GameObject m_btn_battle;
	public GameObject m_btn_main;
	public GameObject m_btn_circle;
	public GameObject m_btn_tail;
	public GameObject m_go_b_open;
	public GameObject m_go_b_close;
	public GameObject m_go_m_open;
	public GameObject m_go_m_close;
	public GameObject m_go_circle_open;
	public GameObject m_go_circle_close;
	public GameObject m_go_tail_open;
	public GameObject m_go_tail_close;

	public GameObject m_go_invit_open;
	public GameObject m_go_invit_close;
	public GameObject m_btn_invit;

	public GameObject m_btn_copy;
	public GameObject m_btn_haoping;
	public GameObject m_btn_gonggao;
	/// <summary>
	/// Shown when ClientSocketState.gm_player_notice_update is nonzero, and hidden once the notice
	/// window is opened.
	/// </summary>
	public GameObject m_s_notice_tip;
	public GameObject m_btn_clear;

	public UILabel m_txt_res;
	public UILabel m_txt_ver;
	public UILabel m_txt_qq;

	public GameObject m_go_stop_open;
	public GameObject m_go_stop_close;
	public GameObject m_btn_stop;

	public GameObject m_btn_voice;
	public GameObject m_go_voice_open;
	public GameObject m_go_voice_close;

	public GameObject m_go_pm_open;
	public GameObject m_go_pm_close;
	public GameObject m_btn_pm;

	public GameObject m_go_split_open;
	public GameObject m_go_split_close;
	public GameObject m_btn_split;

	//============================================
	void Awake ()
	{
		mBattleModel = Common.facade.RetrieveModel ("BattleModel") as BattleModel;
		mInfoModel = Common.facade.RetrieveModel ("InfoModel") as InfoModel;

		UIEventListener.Get (m_btn_close).onClick = onCloseClick;
		UIEventListener.Get (m_btn_ok).onClick = onOkClick;
		UIEventListener.Get (m_btn_help).onClick = onHelpClick;
		UIEventListener.Get (m_btn_main).onClick = onMainClick;
		UIEventListener.Get (m_btn_circle).onClick = onCircleClick;
		UIEventListener.Get (m_btn_battle).onClick = onBattleClick;
		UIEventListener.Get (m_btn_gonggao).onClick = onGonggaoClick;
		UIEventListener.Get (m_btn_copy).onClick = onCopyClick;
		UIEventListener.Get (m_btn_haoping).onClick = onHaopingClick;
		UIEventListener.Get (m_btn_clear).onClick = onClearClick;
		UIEventListener.Get (m_btn_tail).onClick = onTailClick;
		UIEventListener.Get (m_btn_invit).onClick = onInvitClick;
		UIEventListener.Get (m_btn_stop).onClick = onStopClick;
		UIEventListener.Get (m_btn_voice).onClick = onSetVoiceClick;
		UIEventListener.Get (m_btn_pm).onClick = onPmClick;
		UIEventListener.Get (m_btn_split).onClick = onSetSplitClick;
	}

	void onSetSplitClick (GameObject go)
	{
		// Only 0 and 1 swap. Any other value is left as it is but still written, and setSplitBtn
		// then shows it as closed.
		if (Common.isOpenBattleSplit == 1) {
			Common.isOpenBattleSplit = 0;
		} else if (Common.isOpenBattleSplit == 0) {
			Common.isOpenBattleSplit = 1;
		}
		
		// Stored under the battleSplit key so the choice survives a restart.
		PlayerPrefs.SetInt ("battleSplit", Common.isOpenBattleSplit);
		setSplitBtn ();
	}
	void setSplitBtn ()
	{
		bool open = Common.isOpenBattleSplit == 1 ? true : false;
		m_go_split_open.SetActive (open);
		m_go_split_close.SetActive (!open);
	}
	//=============================================================================
	// public interface for command and proxy.
	public void NotifyHandler (global::Game.FrameWork.Interfaces.INotification note)
	{
		switch (note.Type) {
		case "mv_voice_flag_back_succ":
			setVoiceBtn ();
			break;
		default :
			break;
		}
	}

	public override void OnHide ()
	{
	}

	//
	public IList<string> NotificationList ()
	{
		return _noticeList;
	}

	//============================================
	void onSetVoiceClick (GameObject go)
	{
		// Only a voiceFlag of exactly 1 counts as on; any other value requests 1.
		if (Common.voiceFlag == 1) {
			// Nothing is redrawn here; the pair follows Common.voiceFlag only once
			// mv_voice_flag_back_succ arrives.
			mBattleModel.doSetVoiceFlag (0);
		} else {
			mBattleModel.doSetVoiceFlag (1);
		}
	}

	void setVoiceBtn ()
	{
		bool open = Common.voiceFlag == 1 ? true : false;
		m_go_voice_open.SetActive (open);
		m_go_voice_close.SetActive (!open);
	}

	void onPmClick (GameObject go)
	{
		// pingbiState 0 and 1 swap, while any other value passes through unchanged to both the
		// display and the request.
		int curPingbi = mInfoModel.selfRoleVO.pingbiState; 
		if (curPingbi == 0) {
			curPingbi = 1;
		} else if (curPingbi == 1) {
			curPingbi = 0;
		}
		// setPmBtn writes the new state into selfRoleVO before the request is sent, so the display
		// changes without waiting for a reply.
		setPmBtn (curPingbi);
		mInfoModel.DoDoubleFriendPingbiAsk (curPingbi);
	}

	void setPmBtn (int pingbi)
	{
		// Writing back here keeps selfRoleVO and the indicator pair in step whichever caller
		// supplies the value.
		mInfoModel.selfRoleVO.pingbiState = pingbi;
		bool open = pingbi == 1 ? true : false;
		m_go_pm_open.SetActive (open);
		m_go_pm_close.SetActive (!open);
	}

	void onStopClick (GameObject go)
	{
		// Same scheme as the split toggle, persisted under battleStop.
		if (Common.isOpenBattleStop == 1) {
			Common.isOpenBattleStop = 0;
		} else if (Common.isOpenBattleStop == 0) {
			Common.isOpenBattleStop = 1;
		}

		PlayerPrefs.SetInt ("battleStop", Common.isOpenBattleStop);
		setStopBtn ();
	}

	void setStopBtn ()
	{
		bool open = Common.isOpenBattleStop == 1 ? true : false;
		m_go_stop_open.SetActive (open);
		m_go_stop_close.SetActive (!open);
	}

	void onInvitClick (GameObject go)
	{
		// Same scheme as the split toggle, persisted under isShowAllInvit.
		if (Common.isShowAllInvit == 1) {
			Common.isShowAllInvit = 0;
		} else if (Common.isShowAllInvit == 0) {
			Common.isShowAllInvit = 1;
		}

		PlayerPrefs.SetInt ("isShowAllInvit", Common.isShowAllInvit);
		setInvitBtn ();
	}

	void setInvitBtn ()
	{
		bool open = Common.isShowAllInvit == 1 ? true : false;
		m_go_invit_close.SetActive (!open);
		m_go_invit_open.SetActive (open);
	}

	void onClearClick (GameObject go)
	{
		Common.imgDownload.clearImg (true);
	}

	void onHaopingClick (GameObject go)
	{
	}

	void onCopyClick (GameObject go)
	{
		// The copied value is the label's current text; nothing in this class sets it.
		string qqNo = m_txt_qq.text;
		MyTools.copyTextTo (qqNo);
		Common.ui.ShowTips ("UI/Common/ShowInfoTip", Lang.Get ("copy_qq_succ_tip"));
	}

	void onGonggaoClick (GameObject go)
	{
		// The marker stays hidden until the next OnShow reads the update flag again.
		m_s_notice_tip.SetActive (false);
		Common.ui.OpenPopUpWindow ("UI/Common/NoticePop", null, true);
	}

	void onBattleClick (GameObject go)
	{
		// Flips the flag held by Common.audio rather than a Common int, and redraws from it; no
		// PlayerPrefs write happens here.
		Common.audio.isPlayBattleBGM = !Common.audio.isPlayBattleBGM;
		setBattleBtn ();
	}

	void setBattleBtn ()
	{
		m_go_b_close.SetActive (!Common.audio.isPlayBattleBGM);
		m_go_b_open.SetActive (Common.audio.isPlayBattleBGM);		
	}

	void onMainClick (GameObject go)
	{
		// Same as the battle music toggle, for the main music flag.
		Common.audio.isPlayMainBGM = !Common.audio.isPlayMainBGM;
		setMainBtn ();
	}

	void setMainBtn ()
	{
		m_go_m_close.SetActive (!Common.audio.isPlayMainBGM);
		m_go_m_open.SetActive (Common.audio.isPlayMainBGM);			
	}

	void onCircleClick (GameObject go)
	{
		// Same scheme as the split toggle, persisted under battleCircle.
		if (Common.isShowBattleCircle == 1) {
			Common.isShowBattleCircle = 0;
		} else if (Common.isShowBattleCircle == 0) {
			Common.isShowBattleCircle = 1;
		}

		PlayerPrefs.SetInt ("battleCircle", Common.isShowBattleCircle);
		setCircleBtn ();
	}

	void onTailClick (GameObject go)
	{
		// Same scheme as the split toggle, persisted under battleTail.
		if (Common.isShowBattleTail == 1) {
			Common.isShowBattleTail = 0;
		} else if (Common.isShowBattleTail == 0) {
			Common.isShowBattleTail = 1;
		}

		PlayerPrefs.SetInt ("battleTail", Common.isShowBattleTail);
		setTailBtn ();
	}

	void setTailBtn ()
	{
		bool open = Common.isShowBattleTail == 1 ? true : false;
		m_go_tail_close.SetActive (!open);
		m_go_tail_open.SetActive (open);
	}

	void setCircleBtn ()
	{
		bool open = Common.isShowBattleCircle == 1 ? true : false;
		m_go_circle_close.SetActive (!open);
		m_go_circle_open.SetActive (open);
	}

	void onHelpClick (GameObject go)
	{
		Common.ui.OpenPopUpWindow ("UI/Common/HelpPop", null, true);
	}

	/// <summary>
	/// Ok and close behave alike because every toggle applies its change at the moment it is
	/// clicked, so nothing is left to confirm.
	/// </summary>
	void onOkClick (GameObject go)
	{
		Common.ui.ClosePopUpWinByName (winName);
	}

	void onCloseClick (GameObject go)
	{
		Common.ui.ClosePopUpWinByName (winName);
	}

	public override void OnShow (object data)
	{
		m_btn_gonggao.SetActive (Common.isShowNotice);
		m_btn_haoping.SetActive (Common.isOpenStar);
		// The help button is hidden on every show, whatever state the prefab has.
		m_btn_help.SetActive (false);

		setBattleBtn ();
		setMainBtn ();
		setCircleBtn ();
		setTailBtn ();
		setInvitBtn ();
		setStopBtn ();
		// The voice pair is drawn from Common.voiceFlag as it stands, without waiting for a server
		// reply.
		setVoiceBtn ();

		m_txt_ver.text = "ver:" + ClientInfo.Instance.version.ToString ();
		// With resVersion 12 and remoteResVersion 13 the label reads res:12_13.
		m_txt_res.text = "res:" + ClientInfo.Instance.resVersion + "_" + Common.remoteResVersion;

		onNoticeUpdate ();
		// Passing the stored state makes the write back into selfRoleVO a no-op, so only the
		// indicators change.
		setPmBtn (mInfoModel.selfRoleVO.pingbiState);

		setSplitBtn ();
	}

	void onNoticeUpdate ()
	{
		// Any nonzero gm_player_notice_update shows the marker.
		bool hasNews = ClientSocketState.gm_player_notice_update == 0 ? false : true;
		m_s_notice_tip.SetActive (hasNews);
	}
}
