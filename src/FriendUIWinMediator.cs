/*
 * Main friends window. Five tabs pick which paged list is requested from FriendModel, eight
 * entries per page. The model's success notifications then rebuild the scroll list from
 * showFriendList. selectTabDef, isShowDel and selectIds are shared across handlers. In the follow
 * tab, the delete button toggles a multi-select mode in which row clicks mark role ids, and a
 * second press sends them to DoDeleteGuanzhuAsk. Switching to any other tab clears that state. The
 * page arrows re-request neighbouring pages from the model's curPage and pageCount.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using Game.FrameWork.Interfaces;

public class FriendUIWinMediator : GWindow,INoticeResponder {

	public GameObject m_btn_back; // 返回按钮
	public GameObject m_btn_add; // 添加按钮
	public GameObject m_btn_del; // 删除按钮
	public GameObject m_btn_code; // 邀请码按钮
	
	public UIScrollViewLooper m_looper_view; // 显示数据
	public UIGrid m_tab_grid; // 显示tab
	
	/// <summary>
	/// Hint dots that onUpdateTip shows when the matching ClientSocketState counter is non-zero.
	/// </summary>
	public GameObject m_s_follow;// new
	public GameObject m_s_fans;
	public GameObject m_s_chouren;
	public GameObject m_s_hufen;
	
	
	//底部切换按钮显示
	public GameObject m_btn_left;
	public GameObject m_btn_right;
	public UILabel m_txt_page;
	
	public UILabel m_txt_del;
	
	private FriendModel mFriendModel;
	private InfoModel mInfoModel;
	private BattleModel mBattleModel;
	//保存当前选择的删除按钮
	private List<long> selectIds = new List<long>();
	
	bool isShowDel = false;
	
	/// <summary>
	/// OnHide does not reset this, so reopening the window returns to the last chosen tab.
	/// </summary>
	private EFriendType selectTabDef;

	private IList<string> _noticeList = new string[] { 
		FriendNote.MV_GET_CHOU_REN_SUCC, 
		FriendNote.MV_GET_FANS_SUCC, 
		FriendNote.MV_GET_FRIEND_SUCC, 
		FriendNote.MV_FOLLOW_CHANGE_SUCC, 
		GameNote.GM_PLAYER_FRIEND_UPDATE, 
		FriendNote.MV_GET_HUFEN_SUCC,
		FriendNote.MV_GET_PINGBI_LIST_SUCC,
		FriendNote.MV_PINGBI_LIST_OPTION_SUCC,
		FriendNote.MV_FOLLOW_DEL_SUCC
	};
 
	private void Awake()
	{
		mFriendModel = Common.facade.RetrieveModel(FriendModel.NAME) as FriendModel;
		mInfoModel = Common.facade.RetrieveModel(InfoModel.NAME) as InfoModel;
		mBattleModel = Common.facade.RetrieveModel(BattleModel.NAME) as BattleModel;
		
		UIEventListener.Get(m_btn_back).onClick = onBackClick;
		UIEventListener.Get(m_btn_add).onClick = onAddClick;
		UIEventListener.Get(m_btn_code).onClick = onCodeClick;
		
		UIEventListener.Get(m_btn_left).onClick = onLeftClick;
		UIEventListener.Get(m_btn_right).onClick = onRightClick;
		UIEventListener.Get(m_btn_del).onClick = onDelClick;
	}
	
	/// <summary>
	/// The first press enters select mode. The second press leaves it. With ids selected, it sends
	/// the delete request, and the label is refreshed by getFriend once MV_FOLLOW_DEL_SUCC arrives.
	/// With nothing selected, it only restores the label.
	/// </summary>
	private void onDelClick(GameObject go){
		if(isShowDel){
			isShowDel = false;
			if(selectIds.Count > 0){
				mFriendModel.DoDeleteGuanzhuAsk(selectIds);
			}else{
				setBtn(); //不执行删除
			}
		}else{
			isShowDel = true;
			setBtn();
		}
	}
	/* 设置btn显示状态 */
	private void setBtn(){
		if(isShowDel){ //需要执行删除
			m_txt_del.text = Lang.Get("m_del_sure_tip");
		}else{//不需要执行删除
			m_txt_del.text = Lang.Get("m_multi_del_tip");
		}
		updateShowDel(isShowDel);
	}
	
	/// <summary>
	/// Acts only in the follow tab. It writes the flag into each row's record and reassigns vo,
	/// which re-runs the whole bind, avatar load included.
	/// </summary>
	private void updateShowDel(bool isShowDel){
		if(selectTabDef == EFriendType.follow){
			for(int i = 0; i < m_looper_view.elementsList.Count; i++){
				FriendItem item = m_looper_view.elementsList[i].GetComponent<FriendItem>();
				FriendVO vo = item.vo as FriendVO;
				vo.isShowDel = isShowDel;
				item.vo = vo;
				item.updateShowDel();
			}
		}
	}
	
	
	private void onRightClick(GameObject go){
		if(mFriendModel.pageCount == 0){
			return;
		}
		
		// Pages are 1-based. For example, at 3 of 3 nothing happens, and at 2 of 3 page 3 is
		// requested; a page count of zero blocks both arrows.
		if(mFriendModel.curPage == mFriendModel.pageCount){
			return;
		}
		getFriend(mFriendModel.curPage + 1);
	}
	
	//上一页
	private void onLeftClick(GameObject go){
		if(mFriendModel.pageCount == 0){
			return;
		}
		
		if(mFriendModel.curPage == 1){
			return;
		}
		getFriend(mFriendModel.curPage - 1);
	}
	
	private void onCodeClick(GameObject go){
		Common.ui.OpenPopUpWindow("UI/Friend/InvitationCodeWin");
	}
	
	private void onUpdateTip(){
		// Each counter counts as on when it is non-zero.
		bool isFollowHint 	= (ClientSocketState.gm_player_follow_update == 0?false:true);
		bool isFansHint 	= (ClientSocketState.gm_player_fans_update == 0?false:true);
		bool isChourenHint 	= (ClientSocketState.gm_player_chouren_update == 0?false:true);
		bool isHufenHint 	= (ClientSocketState.gm_player_hufen_update == 0?false:true);
		
		 m_s_follow.SetActive(isFollowHint);
		 m_s_fans.SetActive(isFansHint);
		 m_s_chouren.SetActive(isChourenHint);
		 m_s_hufen.SetActive(isHufenHint);
		
	}
	
	private void onAddClick(GameObject go){
		Common.ui.OpenPopUpWindow("UI/Friend/FriendSearchPop");
	}
	
	private void onBackClick(GameObject go)
	{
		Common.ui.WinBack();
	}
	
	public IList<string> NotificationList()
	{
		return _noticeList;
	}
	
	public void NotifyHandler(INotification note)
	{
		// The four list results rebuild the list directly. The pingbi list rebuilds only while
		// that tab is active. Follow changes, pingbi changes and follow deletes refetch the
		// current page.
		switch (note.Type) {
		case FriendNote.MV_GET_CHOU_REN_SUCC:
		case FriendNote.MV_GET_FANS_SUCC:
		case FriendNote.MV_GET_FRIEND_SUCC:
		case FriendNote.MV_GET_HUFEN_SUCC:
			updateFriendList();
			break;
		case FriendNote.MV_FOLLOW_CHANGE_SUCC:
			onFollowChange((long)note.Body);
			break;
		case GameNote.GM_PLAYER_FRIEND_UPDATE:
			onUpdateTip();
			break;
		case FriendNote.MV_GET_PINGBI_LIST_SUCC:
			onGetPingBiList();//获取平闭
			break;
		case FriendNote.MV_PINGBI_LIST_OPTION_SUCC:
			onPingbiChange();
			break;
		case FriendNote.MV_FOLLOW_DEL_SUCC:
			//刷新删除
			onFollowDelSucc();
			break;
		}
	}
	/**
	 * 删除关注成功后刷新
	 * */
	private void onFollowDelSucc(){
		getFriend(mFriendModel.curPage);
	}
	
	/* 平闭界面列表变化 */
	private void onPingbiChange(){
		getFriend(mFriendModel.curPage);
	}
	
	private void onGetPingBiList(){
		if(selectTabDef == EFriendType.pingbi){
			updateFriendList();
		}
	}
	
	/* 关注选中变化 */
	private void onFollowChange(long roleId){
		
		// The changed role is dropped from the delete selection before the page is fetched again.
		if(selectIds.Contains(roleId)){
			selectIds.Remove(roleId);
		}
		getFriend(mFriendModel.curPage);
	}

	public override void OnShow(object data = null)
	{
		// Tabs are rebuilt so the current selectTabDef is highlighted, and page 1 of that tab is
		// requested.
		MyTools.DestroyChildren(m_tab_grid.gameObject);
		m_looper_view.Clear();
		initTab();
		
		//拿到服务器数据
		getFriend(1);//拿第1页
		
		onUpdateTip();
	}
	
	private void updateFriendList()
	{
		m_looper_view.Clear();
		m_looper_view.elementPrefabName = "UI/Friend/FriendItem";
		for(int i = 0; i < mFriendModel.showFriendList.Count; i++){
			FriendVO vo = mFriendModel.showFriendList[i];
			vo.isShowDel = isShowDel;
			// The records come from the model by reference, so these flags stay on them. Marks
			// apply only in the follow tab, so ids in selectIds from another page show as checked
			// again when that page returns.
			if(selectIds.Contains(vo.roleId) && selectTabDef == EFriendType.follow){
				vo.isDelSelect = true;
			}else{
				vo.isDelSelect = false;
			}
			
			m_looper_view.AddElementVO(vo);
		}
		m_looper_view.StartLoop();
		
		//注册item事件
		for(int i = 0; i < m_looper_view.elementsList.Count; i++){
			FriendItem item = m_looper_view.elementsList[i].GetComponent<FriendItem>();
			UIEventListener.Get(item.gameObject).onClick = onViewRoleInfoClick;
			UIEventListener.Get(item.m_s_room.gameObject).onClick = onAddRoomClick;
		}
		m_btn_left.SetActive(true);
		m_btn_right.SetActive(true);
		// Zero pages hides both arrows and the page text; otherwise the text reads like "2/5".
		if(mFriendModel.pageCount == 0){//显示0页隐藏左和右
			m_btn_left.SetActive(false);
			m_btn_right.SetActive(false);
			m_txt_page.text = string.Empty;
		}else{
			m_txt_page.text = mFriendModel.curPage + "/" + mFriendModel.pageCount;
		}
	}
	
	/*
	 * 加好友房间
	 * */
	private void onAddRoomClick(GameObject go){
		var vo = go.transform.parent.GetComponent<FriendItem>().vo as FriendVO;
		if(vo != null){
			var data = new Hashtable();
			data["roleId"] = vo.roleId;
			Common.ui.OpenPopUpWindow("UI/Social/SocialUIWin" , data);
		}
	}
	
	/**
	 * 查看玩家信息
	 * */
	private void onViewRoleInfoClick(GameObject go){
		var item = go.GetComponent<FriendItem>();
		var vo = item.vo as FriendVO;
		
		if(vo != null){
			// In follow-tab select mode, a click toggles the mark and keeps selectIds in step
			// without duplicates, then rebinds the row to redraw it. In every other case, the
			// click opens the social window.
			if(isShowDel && selectTabDef == EFriendType.follow){
				vo.isDelSelect = !vo.isDelSelect;
				if(vo.isDelSelect && !selectIds.Contains(vo.roleId)){
					selectIds.Add(vo.roleId);
				}
				if(!vo.isDelSelect && selectIds.Contains(vo.roleId)){
					selectIds.Remove(vo.roleId);
				}
				item.vo = vo;
			}else{
				var data = new Hashtable();
				data["roleId"] = vo.roleId;
				Common.ui.OpenPopUpWindow("UI/Social/SocialUIWin" , data);
			}
			
		}
	}
	
	
	private void initTab()
	{
		MyTools.DestroyChildren(m_tab_grid.gameObject);
	
		FriendTabItem item;
		// The order of this array is the tab order in the grid; the one equal to selectTabDef
		// starts selected.
		EFriendType[] arr = new EFriendType[]{EFriendType.hufen,EFriendType.follow,EFriendType.fans,EFriendType.enemy,EFriendType.pingbi};
		for (int i = 0; i < arr.Length; i++)
		{
			var go = Common.res.AddChildLocal(m_tab_grid.gameObject, "UI/Friend/FriendTabItem");
			item = go.GetComponent<FriendTabItem>();
			item.friend_type = arr[i];
			if(item.friend_type == selectTabDef){//默认显示
				item.setSelectTab();
			}
			UIEventListener.Get(item.gameObject).onClick = onTabClick;
		}
		// Asks the grid to lay out the newly added tab children.
		m_tab_grid.repositionNow = true;
	}
	/**
	 * 选择符
	 * */
	private void onTabClick(GameObject go)
	{
		var item = go.GetComponent<FriendTabItem>();
		
		// Clicking the tab already shown does nothing; another tab starts again at page 1.
		if(item.friend_type != selectTabDef){
			selectTabDef = item.friend_type;
			getFriend(1);
		}
		
	}
	
	/**
	 * 获取服务器数据
	 * */
	private void getFriend(int page = 1){
		// Only the follow tab shows the delete button and keeps its selection; every other tab
		// clears it through updateFriendNotFollow. Four of the tabs set their ClientSocketState
		// NewState flag to 1, pingbi does not. Every request asks for 8 entries, and the list is
		// drawn only when the result notification arrives.
		switch(selectTabDef){
			case EFriendType.follow:
			m_btn_del.SetActive(true); //多选才显示
			setBtn();
			ClientSocketState.followNewState = 1;
			mFriendModel.DoGetNewFriendAsk(page,8);
			break;
			
			case EFriendType.fans:
			updateFriendNotFollow();
			ClientSocketState.fansNewState = 1;
			mFriendModel.DoGetNewFansAsk(page,8);
			break;
			
			case EFriendType.enemy:
			updateFriendNotFollow();
			ClientSocketState.chourenNewState = 1;
			mFriendModel.DoGetNewChourenAsk(page,8);
			break;
			case EFriendType.hufen:
			updateFriendNotFollow();
			ClientSocketState.hufenNewState = 1;
			mFriendModel.DoGetNewDoubleFriendAsk(page,8);
			break;
			
			case EFriendType.pingbi:
			updateFriendNotFollow();
			mFriendModel.DoGetNewPingbiListAsk(page,8);
			break;
		}
		
	}
	
	private void updateFriendNotFollow(){
		//清空删除
		selectIds.Clear();
		// Leaving the follow tab also leaves select mode and resets the delete label.
		isShowDel = false;
		m_btn_del.SetActive(false); //多选才显示
		setBtn();
	}
	
	
	
	public override void OnHide()
	{
		// Resets the paging widgets and delete selection, but not the chosen tab.
		MyTools.DestroyChildren(m_tab_grid.gameObject);
		m_looper_view.Clear();
		//初始化底部
		m_btn_left.SetActive(true);
		m_btn_right.SetActive(true);
		m_txt_page.text = string.Empty;
		//清除选择的id
		selectIds.Clear();
		isShowDel = false;
	}
}
