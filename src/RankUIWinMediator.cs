/*
 * Leaderboard window with a row of type tabs and a scrolling list of RankItem rows. OnShow clears
 * both grids, builds the tabs and requests the list for selectTabDef. The result arrives as
 * "mv_get_rank_succ", which rebuilds the rows from RankModel.rankList. Clicking a row or its room
 * icon opens the social window for that role.
 */
using UnityEngine;
using System;
using System.Collections;
using System.Collections.Generic;
using Game.FrameWork.Interfaces;

public class RankUIWinMediator : GWindow,INoticeResponder{
	private IList<string> _noticeList = new string[] {
		// 更新排行榜
		"mv_get_rank_succ",
	};
	
	public GameObject m_btn_back;
	
	public UIScrollView m_scroll_view;

	public UIGrid m_tab_grid;
	public UIGrid m_rank_grid;

	private InfoModel mInfoModel;
	private RankModel mRankModel;
	private BattleModel mBattleModel;

	/// <summary>
	/// This field persists across show and hide, so reopening the window requests the last chosen
	/// type, starting from lv.
	/// </summary>
	private rankType selectTabDef = rankType.lv;

	void Awake(){
		mRankModel = Common.facade.RetrieveModel("RankModel") as RankModel;
		mInfoModel = Common.facade.RetrieveModel("InfoModel") as InfoModel;
		mBattleModel = Common.facade.RetrieveModel("BattleModel") as BattleModel;

		UIEventListener.Get(m_btn_back).onClick = onBackClick;
	}

	private void onBackClick(GameObject go){
		Common.ui.WinBack();
	}
	
	public IList<string> NotificationList(){
		return _noticeList;
	}
	
	public void NotifyHandler(INotification note){
		switch (note.Type){
			case "mv_get_rank_succ":
				onGetRankSucc();
				break;
		}
	}

	private void onGetRankSucc(){
		updateRankList();
	}

	private void updateRankList(){
		// Every rank notice rebuilds the list from scratch, in rankList order.
		m_scroll_view.ResetPos();
		
		MyTools.DestroyChildren(m_rank_grid.gameObject);

		for(int i=0; i < mRankModel.rankList.Count; i++)
		{
			GameObject go = Common.res.AddChildLocal(m_rank_grid.gameObject,"UI/Rank/RankItem");
			RankItem item = go.GetComponent<RankItem>();
			item.vo = mRankModel.rankList[i];

			// The room icon has its own listener, which onAddRoomClick resolves through the icon's
			// parent, so the icon must be a direct child of the row.
			UIEventListener.Get(item.m_s_room.gameObject).onClick = onAddRoomClick;
			UIEventListener.Get(item.gameObject).onClick = onViewRoleInfoClick;
		}
		
		m_rank_grid.repositionNow = true;
	}

	// 点击房间图标
	private void onAddRoomClick(GameObject go){
		RankVO vo = go.transform.parent.GetComponent<RankItem>().vo;
		if(vo != null){
			Hashtable data = new Hashtable();
			data["roleId"] = vo.roleId;
			// Both row handlers open the same social window, passing the roleId in a Hashtable.
			Common.ui.OpenPopUpWindow("UI/Social/SocialUIWin",data,true);
		}
	}

	// 查看详情
	private void onViewRoleInfoClick(GameObject go){
		RankVO vo = go.GetComponent<RankItem>().vo;
		if(vo != null){
			Hashtable data = new Hashtable();
			data["roleId"] = vo.roleId;
			Common.ui.OpenPopUpWindow("UI/Social/SocialUIWin",data,true);
		}
	}

	#region 排行标题

	// 排行榜标题
	private void initTab(){
		MyTools.DestroyChildren(m_tab_grid.gameObject);
		// Builds four tabs in this order; rankType.achievement has no tab here.
		rankType[] ranks = new rankType[]{
				rankType.lv,
				rankType.win,
				rankType.weight,
				rankType.kill
		};
		for(int i=0; i < ranks.Length; i++)
		{
			GameObject go = Common.res.AddChildLocal(m_tab_grid.gameObject,"UI/Rank/RankTabItem");
			RankTabItem item = go.GetComponent<RankTabItem>();
			item.rank_type = ranks[i];
			// The tab that matches the current selection is marked through ToggleTab.setSelectTab.
			if(item.rank_type == selectTabDef){
				item.setSelectTab();
			}
			UIEventListener.Get(item.gameObject).onClick = onTabClick;
		}
		m_tab_grid.repositionNow = true;
	}

	private void onTabClick(GameObject go){
		RankTabItem item = go.GetComponent<RankTabItem>();
		// Clicking the tab that is already selected sends no new request.
		if(item.rank_type != selectTabDef){
			selectTabDef = item.rank_type;
			getRank();
		}
	}

	#endregion
	
	public override void OnShow(object data = null){
		MyTools.DestroyChildren(m_tab_grid.gameObject);
		m_scroll_view.ResetPos();
		// Old rows are cleared before the request, so they do not stay visible while the new list
		// loads.
		MyTools.DestroyChildren(m_rank_grid.gameObject);
		
		initTab();
		getRank();
	}
	
	public override void OnHide(){
		MyTools.DestroyChildren(m_tab_grid.gameObject);
		m_scroll_view.ResetPos();
		MyTools.DestroyChildren(m_rank_grid.gameObject);
	}
	
	private void getRank(){
		// The type is sent as its int value; the rows change only when the success notice arrives.
		mRankModel.DoGetRankAsk((int)selectTabDef);
	}
}
