/*
 * Lists the game records of the role selected in InfoModel. OnShow registers for notifications and
 * then requests the records. When the success notification arrives, the grid is rebuilt from
 * gameRecordList. OnHide unregisters and empties the list.
 */
using System;
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using LitJson;
using Game.FrameWork.Interfaces;

public class GameRecordUIWinMediator : GWindow,INoticeResponder {
	public UIScrollView m_scroll_view;
	public UIGrid m_grid_list;
	private InfoModel mInfoModel;
	private IList<string> _noticeList = new []{"mv_get_game_record_succ"};
	void Awake () {
		mInfoModel = Common.facade.RetrieveModel("InfoModel") as InfoModel;
	}
	
	public IList<string> NotificationList()
	{
		return _noticeList;
	}
	
	public void NotifyHandler(INotification note)
	{
		switch (note.Type) {
		case "mv_get_game_record_succ":
			onGetGameRecordSucc();
			break;
		default:
				break;
		}
	}
	/// <summary>
	/// Clears old rows before adding new ones, so repeated replies do not stack duplicate rows.
	/// </summary>
	private void onGetGameRecordSucc(){
		m_scroll_view.ResetPos();
		MyTools.DestroyChildren(m_grid_list.gameObject);
		for (int i = 0; i < mInfoModel.gameRecordList.Count; i++) {
			GameRecordItem item = Common.res.AddChildLocal(m_grid_list.gameObject,"UI/Social/GameRecordItem").GetComponent<GameRecordItem>();
			item.vo = mInfoModel.gameRecordList[i];
		}
		m_grid_list.repositionNow = true;
	}
	override
	public void OnShow(object data = null) {
		// Registering before sending the request means the success notification can reach
		// NotifyHandler.
		Common.facade.RegisterResponder(this);
		mInfoModel.DoGetGameRecordAsk(mInfoModel.roleInfoVOSelect.roleId);
	}
	public override void OnHide ()
	{
		// Unregisters so that later record replies do not rebuild the list while the window is
		// hidden.
		Common.facade.RemoveResponder(this);
		m_scroll_view.ResetPos();
		MyTools.DestroyChildren(m_grid_list.gameObject);
	}
}
