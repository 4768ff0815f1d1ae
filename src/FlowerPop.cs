/*
 * Builds a two-level popup in which a row of tab items sits in m_tab_grid and each tab is linked
 * to a content window loaded under m_win_panel. OnShow takes an optional tab value, and initTab
 * then tears down the previous tabs and windows and rebuilds them. The set of tabs depends on
 * whether the selected role is the player's own. Content windows are kept in listContentWin so
 * they can be given OnHide before their objects are destroyed.
 */
using System;
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using Game.FrameWork.Interfaces;
using LitJson;

public class FlowerPop : GWindow,INoticeResponder {
	public GameObject m_btn_close_all;
	public GameObject m_win_panel;
	public UIGrid m_tab_grid;
	private IList<string> _noticeList = new string[0];
	private List<GWindow> listContentWin = new List<GWindow>();
	private InfoModel mInfoModel;
	private EFlowerPopTab selectTabDef;
	void Awake () {
		mInfoModel = Common.facade.RetrieveModel("InfoModel") as InfoModel;
		UIEventListener.Get(m_btn_close_all).onClick = onCloseClick;
	}
	private void onCloseClick(GameObject go) {
		Common.ui.ClosePopUpWinByName(winName);
	}
	
	public IList<string> NotificationList()
	{
		return _noticeList;
	}
	
	public void NotifyHandler(INotification note)
	{
		switch (note.Type) {
		}
	}
	override
	public void OnShow(object data = null) {
		if(data != null){
			// The data arrives boxed as an int and is converted to the tab enum. With null data,
			// selectTabDef keeps the value from the previous showing.
			selectTabDef = (EFlowerPopTab)((int)data);
		}
		initTab();
	}
	public override void OnHide ()
	{
		clearSubWin();
		MyTools.DestroyChildren(m_tab_grid.gameObject);
	}
	/// <summary>
	/// Calls OnHide on each content window first, so they can release their own state before their
	/// GameObjects are destroyed.
	/// </summary>
	private void clearSubWin(){
		for (int i = 0; i < listContentWin.Count; i++) {
			listContentWin[i].OnHide();
		}
		listContentWin.Clear();
		MyTools.DestroyChildren(m_win_panel);
	}
	private void initTab(){
		clearSubWin();
		MyTools.DestroyChildren(m_tab_grid.gameObject);
		MyTools.DestroyChildren(m_win_panel);
		bool isAloneType = false;
		EFlowerPopTab[] popTabTypeArray;
		// Viewing your own role (a positive roleId equal to selfRoleVO's) gives a single sendfrom
		// tab, which is forced to be selected. Any other role gets sendto and sendfrom.
		if(mInfoModel.roleInfoVOSelect.roleId > 0 && mInfoModel.roleInfoVOSelect.roleId == mInfoModel.selfRoleVO.roleId){
			popTabTypeArray = new []{EFlowerPopTab.sendfrom};
			selectTabDef = EFlowerPopTab.sendfrom;
			isAloneType = true;
		}else{
			popTabTypeArray = new []{EFlowerPopTab.sendto,EFlowerPopTab.sendfrom};
			isAloneType = false;
		}
		listContentWin.Clear();
		for (int i = 0; i < popTabTypeArray.Length; i++) {
			FlowerPopTabItem fpItem = Common.res.AddChildLocal(m_tab_grid.gameObject,"UI/Social/FlowerPopTabItem").GetComponent<FlowerPopTabItem>();
			// isonlyOne must be set before f_pop_type, because the f_pop_type setter reads it to
			// choose the sendfrom title and mirroring.
			fpItem.isonlyOne = isAloneType;
			fpItem.f_pop_type = popTabTypeArray[i];
			GameObject addWin = null;
			switch(popTabTypeArray[i]){
			case EFlowerPopTab.sendto:
				addWin = Common.res.popWinAddChildLocal(m_win_panel,"UI/Social/SendFlowerPop");
				break;
			case EFlowerPopTab.sendfrom:
				addWin = Common.res.popWinAddChildLocal(m_win_panel,"UI/Social/SendFromPop");
				break;
			default:
				break;
			}
			if(addWin != null){
				listContentWin.Add(addWin.GetComponent<GWindow>());
				fpItem.setActivateWin(addWin);
			}
			// Only the tab matching selectTabDef is selected. If no tab matches, none is selected.
			if(fpItem.f_pop_type == selectTabDef){
				fpItem.setSelectTab();
			}
		}
		// Asks the grid to lay out the newly added tabs.
		m_tab_grid.repositionNow = true;
	}
}
