/*
 * The info screen host: it builds one InfoTabItem and one content window for each of three tab
 * types under two containers. It pre-selects the tab passed in as show data, defaulting to grxx.
 * Each content window's GWindow is kept in listContentWin so OnHide can forward the hide before
 * the children are destroyed. The back button switches to the main window.
 */
using UnityEngine;
using System.Collections.Generic;
using Game.FrameWork.Interfaces;

public class InfoUIWinMediator : GWindow, INoticeResponder
{
	public GameObject m_btn_back;
	public GameObject m_win_panel;
	public UIGrid m_tab_grid;
	private InfoModel mInfoModel;
	public GameObject m_go_chengjiu;
	/// <summary>
	/// Survives between shows. A show with null data reselects whatever tab was chosen last time.
	/// </summary>
	private infoType selectTabDef = infoType.grxx;
	private IList<string> _noticeList = new string[] {"gm_player_achievement_update"};
	/// <summary>
	/// Filled by initTab; OnHide uses it to call OnHide on each content window.
	/// </summary>
	private List<GWindow> listContentWin = new List<GWindow> ();
	public InfoUIWinMediator ()
	{
	}

	private void Awake ()
	{
		mInfoModel = Common.facade.RetrieveModel ("InfoModel") as InfoModel;
		UIEventListener.Get (m_btn_back).onClick = onBackClick;
	}

	private void onBackClick (GameObject go)
	{
		Common.ui.SwitchWin ("UI/Main/MainUIWin", null, true, false);
	}

	public IList<string> NotificationList ()
	{
		return _noticeList;
	}

	public void NotifyHandler (INotification note)
	{
		switch (note.Type) {
		case "gm_player_achievement_update":
			onChengjiuUpdate ();
			break;
		}
	}

	private void onChengjiuUpdate ()
	{
	}

	public override void OnShow (object data = null)
	{
		if (data != null) {
			// The data must be a boxed int; it is unboxed and then cast to the enum.
			selectTabDef = (infoType)(int)data;
		}
		initTab ();
		onChengjiuUpdate ();
	}

	public override void OnHide ()
	{
		for (int i = 0; i < listContentWin.Count; i++) {
			// Content windows get their OnHide before being destroyed, so each can run its own
			// cleanup.
			listContentWin [i].OnHide ();
		}
		listContentWin.Clear ();
		MyTools.DestroyChildren (m_tab_grid.gameObject);
		MyTools.DestroyChildren (m_win_panel);
	}

	private void initTab ()
	{
		// Old tabs and windows are cleared first, so repeated shows do not stack duplicates.
		MyTools.DestroyChildren (m_tab_grid.gameObject);
		MyTools.DestroyChildren (m_win_panel);
		// Only these three types are built. A selectTabDef of bsxx therefore matches no tab and
		// none is selected.
		infoType[] tabs = {infoType.grxx, infoType.zhxx, infoType.cjxx};
		listContentWin.Clear ();
		for (int i = 0; i < tabs.Length; i++) {
			InfoTabItem tab = Common.res.AddChildLocal (m_tab_grid.gameObject, "UI/Info/InfoTabItem").GetComponent<InfoTabItem> ();
			tab.info_type = tabs [i];
			GameObject win = null;
			switch (tabs [i]) {
			case infoType.grxx:
				win = Common.res.AddChildLocal (m_win_panel, "UI/Info/GrxxUIWin");
				break;
			case infoType.bsxx:
				win = Common.res.AddChildLocal (m_win_panel, "UI/Info/BsxxUIWin");
				break;
			case infoType.zhxx:
				win = Common.res.AddChildLocal (m_win_panel, "UI/Info/ZhxxUIWin");
				break;
			case infoType.cjxx:
				win = Common.res.AddChildLocal (m_win_panel, "UI/Info/AchievementUIWin");
				break;
			}
			// Each loaded prefab must carry a GWindow component.
			listContentWin.Add (win.GetComponent<GWindow> ());
			tab.setActivateWin (win);
			if (tab.info_type == selectTabDef) {
				tab.setSelectTab ();
			}
		}
		// Asks the UIGrid to lay out the newly added tabs.
		m_tab_grid.repositionNow = true;
	}

}
