/*
 * Drives the season ranking screen. It has three tabs (all, day, week), a ranked list, and a panel
 * showing the player's own season standing. Showing the window builds the tabs and requests data
 * for the selected tab. Replies arrive as notifications, which rebuild the list, and the
 * all-season reply also fills the own-rank panel. selectTabDef is kept across tab clicks and reset
 * to all on hide. The other buttons switch windows or open popups.
 */
using System;
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using Game.FrameWork.Interfaces;

public class RankSeasonWinMediator : GWindow,INoticeResponder {
	public UIScrollView m_scroll_view;
	public UIGrid m_grid_list;
	public GameObject m_btn_back;
	public UILabel m_txt_self_rank;
	public UILabel m_txt_self_chenghao;
	public UILabel m_txt_self_jifen;
	public UILabel m_txt_next_jifen;
	public GameObject m_go_self_chenghao;
	public GameObject m_btn_other;
	public GameObject m_btn_cur;
	public GameObject m_btn_info;
	public UIGrid m_tab_grid;
	public GameObject m_btn_zan;
	private InfoModel mInfoModel;
	private IList<string> _noticeList = new []
	{"mv_get_season_rank_succ","mv_get_season_day_rank_succ","mv_get_season_week_rank_succ"};
	/// <summary>
	/// Defaults to all, and OnHide restores this so each opening starts on the all tab.
	/// </summary>
	private RankSeasonTab selectTabDef= RankSeasonTab.all;
	void Awake () {
		mInfoModel = Common.facade.RetrieveModel("InfoModel") as InfoModel;
		UIEventListener.Get(m_btn_back).onClick = onBackClick;
		UIEventListener.Get(m_btn_other).onClick = onOtherClick;
		UIEventListener.Get(m_btn_cur).onClick = onCurClick;
		UIEventListener.Get(m_btn_info).onClick = onInfoClick;
		UIEventListener.Get(m_btn_zan).onClick = onZanClick;
	}
	private void onZanClick(GameObject go){
		Common.ui.SwitchWin("UI/Social/ZanRankUIWin");
	}
	private void onCurClick(GameObject go){
		// Passes the player's own SeasonRankVO as popup data; CurSeasonInfoPop displays its
		// localvo.desc.
		Common.ui.OpenPopUpWindow("UI/Social/CurSeasonInfoPop",mInfoModel.selfSeasonRank);
	}
	private void onInfoClick(GameObject go){
		Common.ui.OpenPopUpWindow("UI/Social/SeasonInfoPop");
	}
	private void onOtherClick(GameObject go){
		Common.ui.SwitchWin("UI/Rank/RankUIWin");
	}
	private void onBackClick(GameObject go){
		Common.ui.SwitchWin("UI/Main/MainUIWin");
	}
	public IList<string> NotificationList()
	{
		return _noticeList;
	}
	
	public void NotifyHandler(INotification note)
	{
		switch (note.Type) {
		case "mv_get_season_rank_succ":
			updateselfRank();
			break;
		case "mv_get_season_day_rank_succ":
			onSeasonRankList();
			break;
		case "mv_get_season_week_rank_succ":
			onSeasonRankList();
			break;
		default:
				break;
		}
	}
	/// <summary>
	/// Rebuilds every row from seasonRankList. Rows get the add marker only on the day and week
	/// tabs, never on all.
	/// </summary>
	private void onSeasonRankList(){
		m_scroll_view.ResetPos();
		MyTools.DestroyChildren(m_grid_list.gameObject);
		for (int i = 0; i < mInfoModel.seasonRankList.Count; i++) {
			SeasonRankVO vo = mInfoModel.seasonRankList[i];
			SeasonRankItem item = Common.res.AddChildLocal(m_grid_list.gameObject,"UI/Social/SeasonRankItem").GetComponent<SeasonRankItem>();
			item.vo = vo;
			UIEventListener.Get(item.gameObject).onClick = onViewRoleInfoClick;
			if(selectTabDef == RankSeasonTab.all){
				item.isShowAdd = false;
			}else{
				item.isShowAdd = true;
			}
		}
		m_grid_list.repositionNow = true;
	}
	/// <summary>
	/// First rebuilds the list, then fills the own-rank panel from selfSeasonRank.
	/// </summary>
	private void updateselfRank(){
		onSeasonRankList();
		m_txt_self_chenghao.text = mInfoModel.selfSeasonRank.localvo.rank;
		m_txt_self_jifen.text = mInfoModel.selfSeasonRank.jifen.ToString();
		
		// Removes the previous rank icon before the asynchronous load adds a new child, so
		// refreshes do not accumulate icons.
		MyTools.DestroyChildren(m_go_self_chenghao);
		Common.res.GetSeasonId(mInfoModel.selfSeasonRank.localvo.icon, (UnityEngine.Object asset) => {
			GameObject go = asset as GameObject;
			Common.res.AddChildNotWindows(m_go_self_chenghao,go);
		});
		// A rank of -1 shows the no-rank text. Otherwise the number is formatted into
		// m_txt_rank_tip, for example rank 5 is passed as its argument.
		if(mInfoModel.selfSeasonRank.rank == -1){
			m_txt_self_rank.text = Lang.Get("m_txt_rank_none_tip");
		}else{
			m_txt_self_rank.text = Lang.Get("m_txt_rank_tip",mInfoModel.selfSeasonRank.rank);
		}
		// A nextjifen of -1 is displayed as "MAX". Any other value is shown as the number.
		if(mInfoModel.selfSeasonRank.nextjifen != -1){
			m_txt_next_jifen.text = mInfoModel.selfSeasonRank.nextjifen.ToString();
		}else{
			m_txt_next_jifen.text = "MAX";
		}
	}
	/// <summary>
	/// Opens the social window for the clicked row's role, passing roleId in a Hashtable. Rows
	/// without a vo are ignored.
	/// </summary>
	private void onViewRoleInfoClick(GameObject go){
		SeasonRankVO vo = go.GetComponent<SeasonRankItem>().vo;
		if(vo != null){
			Hashtable ht = new Hashtable();
			ht["roleId"] = vo.roleId;
			Common.ui.OpenPopUpWindow("UI/Social/SocialUIWin",ht);
		}
	}
	override
	public void OnShow(object data = null) {
		initTab();
	}
	/// <summary>
	/// Recreates the three tabs, marks the one matching selectTabDef as selected, and then
	/// immediately requests the data for that tab.
	/// </summary>
	private void initTab(){
		MyTools.DestroyChildren(m_tab_grid.gameObject);
		RankSeasonTab[] typeArray = new []{RankSeasonTab.all,RankSeasonTab.day,RankSeasonTab.week};
		for (int i = 0; i < typeArray.Length; i++) {
			RankSeasonTabItem rsItem = Common.res.AddChildLocal(m_tab_grid.gameObject,"UI/Social/RankSeasonTabItem").GetComponent<RankSeasonTabItem>();
			rsItem.rank_season_type = typeArray[i];
							if(rsItem.rank_season_type == selectTabDef){
					rsItem.setSelectTab();
				}
			UIEventListener.Get(rsItem.gameObject).onClick = onTabClick;
		}
		m_tab_grid.repositionNow = true;
		rankSeasonAsk();
	}
	/// <summary>
	/// Clicking the already selected tab does nothing. A new tab updates selectTabDef before
	/// requesting, so onSeasonRankList reads the new tab when the reply arrives.
	/// </summary>
	private void onTabClick(GameObject go){
		RankSeasonTabItem item = go.GetComponent<RankSeasonTabItem>();
		if(item.rank_season_type != selectTabDef){
			selectTabDef = item.rank_season_type;
			rankSeasonAsk();
		}
	}
	/// <summary>
	/// Sends exactly one request per call, chosen by selectTabDef. The list changes only when the
	/// matching success notification comes back.
	/// </summary>
	private void rankSeasonAsk(){
		switch(selectTabDef){
		case RankSeasonTab.all:
			mInfoModel.DoGetSeasonRankAsk();
			break;
		case RankSeasonTab.day:
			mInfoModel.DoGetDailyRankAsk();
			break;
		case RankSeasonTab.week:
			mInfoModel.DoGetWeekRankAsk();
			break;
		}
	}
	public override void OnHide ()
	{
		// Resets the tab and clears the own-rank icon and the list, so the next showing starts
		// empty on the all tab.
		selectTabDef = RankSeasonTab.all;
		MyTools.DestroyChildren(m_go_self_chenghao);
		m_scroll_view.ResetPos();
		MyTools.DestroyChildren(m_grid_list.gameObject);
	}
}
