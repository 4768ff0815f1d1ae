/*
 * Friend search popup. The search button sends the typed name to FriendModel.DoSelectRoleAsk, and
 * the answer arrives later as MV_SELECT_ROLE_SUCC, which NotifyHandler routes to onRoleList.
 * onRoleList rebuilds the scroll list from searchFriendList. Clicking a row, or its room icon,
 * opens the social window for that role. OnShow and OnHide both clear the input, and OnHide also
 * empties the list.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using Game.FrameWork.Interfaces;

public class FriendSearchPop : GWindow,INoticeResponder {

	public GameObject m_btn_close; // 关闭
	public GameObject m_btn_search; // 查找
	public GameObject searchpanel;
	public GameObject  resultpanel;
	public UIScrollViewLooper m_looper_view;
	
	public UIInput m_name_input; // 名字
	
	private FriendModel mFriendModel;
	private InfoModel mInfoModel;
	private BattleModel mBattleModel;
	
	/// <summary>
	/// Returned by NotificationList; the window reacts only to the search result notification.
	/// </summary>
	private IList<string> _noticeList = new string[] { 
		FriendNote.MV_SELECT_ROLE_SUCC, 
	};
	
	private void Awake()
	{
		mFriendModel = Common.facade.RetrieveModel(FriendModel.NAME) as FriendModel;
		mInfoModel = Common.facade.RetrieveModel(InfoModel.NAME) as InfoModel;
		mBattleModel = Common.facade.RetrieveModel(BattleModel.NAME) as BattleModel;
		
		UIEventListener.Get(m_btn_close).onClick = onBackClick;
		UIEventListener.Get(m_btn_search).onClick = onSearchClick;
	}
	
	private void onSearchClick(GameObject go){
		// An empty name sends no request.
		if(m_name_input.value == string.Empty){
			return;
		}
		
		mFriendModel.DoSelectRoleAsk(m_name_input.value,0);
	}
	
	private void onBackClick(GameObject go)
	{
		Common.ui.ClosePopUpWinByName("UI/Friend/FriendSearchPop");
	}
	
	public IList<string> NotificationList()
	{
		return _noticeList;
	}
	
	public void NotifyHandler(INotification note)
	{
		switch (note.Type) {
		case FriendNote.MV_SELECT_ROLE_SUCC:
			onRoleList();
			break;
		}
	}
	
	private void onRoleList(){
		//没有找到
		if(mFriendModel.searchFriendList.Count <= 0){
			// With no results, only a tip is shown and the previous list stays on screen.
			Common.ui.ShowTips("UI/Common/ShowInfoTip" , Lang.Get("no_role"));
			return;
		}
		
		// Clearing first keeps rows from an earlier search out of the new list.
		m_looper_view.Clear();
		m_looper_view.elementPrefabName = "UI/Friend/FriendItem";
		
		for(int i = 0; i < mFriendModel.searchFriendList.Count; i++){
			m_looper_view.AddElementVO(mFriendModel.searchFriendList[i]);
		}
		
		// Grid animation settings are applied before StartLoop builds the rows.
		m_looper_view.m_element_grid.playAnimNum = 8;
		m_looper_view.m_element_grid.needPlayAnim = true;
		m_looper_view.StartLoop();
		
		// Click handlers are attached to each entry of elementsList after the loop has started.
		for(int i = 0; i < m_looper_view.elementsList.Count; i++){
			FriendItem item = m_looper_view.elementsList[i].GetComponent<FriendItem>();
			UIEventListener.Get(item.gameObject).onClick = onViewRoleInfoClick;
			UIEventListener.Get(item.m_s_room.gameObject).onClick = onAddRoomClick;
		}
	}
	/*
	 * 加好友房间
	 * */
	private void onAddRoomClick(GameObject go){
		// The room icon is a direct child of the row, so its parent transform carries the
		// FriendItem holding the record.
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
		// Same outcome as the room icon: the record's roleId is passed to the social window in a
		// Hashtable.
		var vo = go.GetComponent<FriendItem>().vo as FriendVO;
		if(vo != null){
			var data = new Hashtable();
			data["roleId"] = vo.roleId;
			Common.ui.OpenPopUpWindow("UI/Social/SocialUIWin" , data);
		}
	}

	public override void OnShow(object data = null)
	{
		m_name_input.value = string.Empty;
	}
	
	public override void OnHide()
	{
		m_looper_view.Clear();
		m_name_input.value = string.Empty;
	}
}
