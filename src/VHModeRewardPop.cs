/*
 * Shows the result of a VH mode battle: time, kills, coins, experience, rank, reward items and
 * share coins. Results come either as a Hashtable passed to OnShow or, when none is passed, from a
 * BattleModel request answered by "mv_vh_mode_reward_succ". From here the player can leave for the
 * main UI, share the kill count, or open the battle start popup. That popup's "mv_begin_play_succ"
 * then closes this window.
 */
using Game.FrameWork.Interfaces;
using System.Collections.Generic;
using UnityEngine;
using System.Collections;
using System;

//vh模式战斗结算关卡界面
public class VHModeRewardPop : GWindow , INoticeResponder {
	public GameObject m_btn_start;
	public GameObject m_btn_share;
	public GameObject m_btn_back;
	public GameObject m_btn_back_mainui;

	public UILabel m_txt_time;
	public UILabel m_txt_kill;
	public UILabel m_txt_coin;
	public UILabel m_txt_exp;
	public UILabel m_txt_rank;

	public UIGrid m_list_reward;
	
	private BattleModel mBattleModel;
	private InfoModel mInfoModel;
	/// <summary>
	/// Kill count from the last result, kept for the share text and reset in OnHide.
	/// </summary>
	private int kill = 0;


	public GameObject m_share_coin_go;
	public UILabel m_share_coin_txt;


	private IList<string> _noticeList = new string[] {
		"mv_begin_play_succ", "mv_vh_mode_reward_succ", "mv_get_share_coin_succ"
	};

	
	private void Awake(){
		mBattleModel = Common.facade.RetrieveModel ("BattleModel") as BattleModel;
		mInfoModel = Common.facade.RetrieveModel ("InfoModel") as InfoModel;
		UIEventListener.Get(m_btn_start).onClick = onStartClick;
		UIEventListener.Get(m_btn_share).onClick = onShareClick;
		UIEventListener.Get(m_btn_back).onClick = onQuitClick;

		UIEventListener.Get (m_btn_back_mainui).onClick = onQuitClick;
	}
	private void onShareClick(GameObject go){
		// Share text is entry 4 of mStaticShareDescDic with the kill count formatted in.
		string desc = string.Format(StaticDataModel.mStaticShareDescDic[4],kill);
		Common.shareTools.ShareAPI (desc,string.Empty);
	}

	/// <summary>
	/// 离开按钮
	/// </summary>
	/// <param name="go">Go.</param>
	private void onQuitClick( GameObject go) {
		string mainWinName = "UI/Main/MainUIWin";
		Common.ui.SwitchWin (mainWinName,null,true,false);
		Common.ui.ClosePopUpWinByName (winName);
	}

	/// <summary>
	/// 重新挑战
	/// </summary>
	/// <param name="go">Go.</param>
	private void onStartClick (GameObject go) {
		Common.ui.OpenPopUpWindow ("UI/Battle/BattleBeginPop",null,true);
	}




	public IList<string> NotificationList ()
	{
		return _noticeList;
	}
	
	public void NotifyHandler (INotification note)
	{
		switch (note.Type) {
		case "mv_vh_mode_reward_succ":
			onVHModeRewardSucc(note.Body);
			break;
		case "mv_begin_play_succ":
			onBeginPlaySucc ();
			break;
		case "mv_get_share_coin_succ":
			onShareCoinSucc();
			break;
		}
	}

	private void onShareCoinSucc () {
		if (mInfoModel.selfRoleVO.shareCoin > 0) {
			m_share_coin_go.SetActive (true);
			m_share_coin_txt.text = mInfoModel.selfRoleVO.shareCoin.ToString();
		} else {
			m_share_coin_go.SetActive (false);
		}
		
		
	}



	private void onBeginPlaySucc  () {
		Common.ui.ClosePopUpWinByName (winName);
	}

	/// <summary>
	/// 活动结算回调
	/// </summary>
	private void onVHModeRewardSucc ( object data){
		Hashtable ht = data as Hashtable;
		updateInfo (ht);

	}
	
	
	public override void OnShow (object data = null)
	{
		if (data == null) {
			// Without data, the labels stay as they are until the reward notification arrives.
			mBattleModel.DoGetVHModeRewardAsk ();
		} else {
			Hashtable ht = data as Hashtable;
			
			updateInfo (ht);
		}
	}

	/// <summary>
	/// 更新数据
	/// </summary>
	/// <param name="table">Table.</param>
	private void updateInfo(Hashtable table) {
		// time is parsed from its string form, so a boxed number of any type or a numeric string
		// works here.
		int time = int.Parse( table ["time"].ToString ());
		m_txt_time.text = MyTools.TimeFormat (time);
		m_txt_kill.text = table ["killNum"].ToString ();
		// killNum is unboxed directly, so it must be stored as an int; any other boxed type throws
		// InvalidCastException.
		kill = (int)table ["killNum"];
		
		m_txt_coin.text = table ["coin"].ToString ();
		m_txt_exp.text = table ["exp"].ToString ();
		m_txt_rank.text = table ["rank"].ToString ();
		
		MyTools.DestroyChildren (m_list_reward.gameObject);
		// Reward items come from BattleModel.rewardItems, not from the table.
		for (int i =0 ; i < mBattleModel.rewardItems.Count; i++ ) {
			RewardDropVO vo = mBattleModel.rewardItems[i];
			RewardItem item = Common.res.AddChildLocal (m_list_reward.gameObject, "UI/Activity/RewardItem").GetComponent<RewardItem> ();
			// UIDragScrollView lets a drag on a reward item scroll the view that contains it.
			item.gameObject.AddComponent<UIDragScrollView> ();
			item.vo = vo;
		}

		m_list_reward.repositionNow = true;


		// The share coin display is refreshed with every result and again on
		// "mv_get_share_coin_succ"; it is hidden when shareCoin is 0 or less.
		onShareCoinSucc ();
	}
	
	public override void OnHide ()
	{
		MyTools.DestroyChildren (m_list_reward.gameObject);
		kill = 0;
	}
}
