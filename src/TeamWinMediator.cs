/*
 * Runs the team window. OnShow builds tabs that depend on whether the player has a team (teamId -1
 * means none), creates one content window per tab under m_win_panel and links it to its tab. Tab
 * clicks update selectTabDef and the create background. Notices for team creation or joining
 * switch to the team info window. OnHide hides and destroys the sub-windows and tabs and resets
 * the selection to rank.
 */
using Game.FrameWork.Interfaces;
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class TeamWinMediator : GWindow, INoticeResponder
{
    public GameObject m_btn_back;
    public GameObject m_win_panel;
    public UIGrid m_tab_grid_has;
    public UIGrid m_tab_grid_none;
    public GameObject m_has;
    public GameObject m_none;
    public GameObject m_bg_create;

    private TeamModel mTeamModel;
    private InfoModel mInfoModel;
    private IList<string> _noticeList = new string[]{ "mv_create_team_succ","mv_team_info_change"};

    /// <summary>
    /// Reset to rank in OnHide, so every opening starts on the rank tab.
    /// </summary>
    private ETeamTabType selectTabDef = ETeamTabType.rank;

    /// <summary>
    /// Kept so that clearSubWin can call OnHide on each content window before destroying it.
    /// </summary>
    private List<GWindow> listContentWin = new List<GWindow>();

    private void Awake()
    {
        mInfoModel = Common.facade.RetrieveModel("InfoModel") as InfoModel;
        mTeamModel = Common.facade.RetrieveModel("TeamModel") as TeamModel;
        UIEventListener.Get(m_btn_back).onClick = onBackClick;
    }

    private void onBackClick(GameObject go)
    {
        // Without a team, Back goes to the main UI. With a team, it goes to the team info window.
        if (mInfoModel.selfRoleVO.teamId == -1)
        {
            Common.ui.SwitchWin("UI/Main/MainUIWin");
        }
        else
        {
            Common.ui.SwitchWin("UI/Team/TeamInfoWin");
        }
    }

    public IList<string> NotificationList()
    {
        return _noticeList;
    }

    public void NotifyHandler(Game.FrameWork.Interfaces.INotification note)
    {
        switch (note.Type)
        {
            case "mv_create_team_succ":
                onCreateTeamSucc();
                break;
            case "mv_team_info_change":
                onSelfTeamInfoChangeSucc((int)note.Body);
                break;
        }
    }

    /// <summary>
    /// Only result 1 moves to team info. TeamStoreUIWinMediator handles result 0.
    /// </summary>
    private void onSelfTeamInfoChangeSucc(int result)
    {
        if (result == 1)
        {
            Common.ui.SwitchWin("UI/Team/TeamInfoWin");
        }
    }

    private void onCreateTeamSucc()
    {
        Common.ui.SwitchWin("UI/Team/TeamInfoWin");
    }

    public override void OnShow(object data = null)
    {
        ClientSocketState.teamNewState = 1;
        initTab();
        setBg();
    }

    public override void OnHide()
    {
        clearSubWin();
        MyTools.DestroyChildren(m_tab_grid_has.gameObject);
        MyTools.DestroyChildren(m_tab_grid_none.gameObject);
        m_bg_create.SetActive(false);
        selectTabDef = ETeamTabType.rank;
    }

    private void clearSubWin()
    {
        for (int i = 0; i < listContentWin.Count;i++ )
        {
            listContentWin[i].OnHide();
        }
        listContentWin.Clear();
        MyTools.DestroyChildren(m_win_panel);
    }

    private void initTab()
    {
        // Earlier sub-windows and tabs are removed first so that showing the window again does not
        // duplicate them.
        clearSubWin();
        MyTools.DestroyChildren(m_tab_grid_has.gameObject);
        MyTools.DestroyChildren(m_tab_grid_none.gameObject);

        m_has.SetActive(false);
        m_none.SetActive(false);

        ETeamTabType[] arr = null;
        bool isHas = false;
        if (mInfoModel.selfRoleVO.teamId == -1)//没有军团
        {
            // Without a team there are three tabs, including create, on the none grid. With a team
            // there are only rank and search, built from a different prefab on the has grid.
            arr = new ETeamTabType[]{ETeamTabType.rank,ETeamTabType.search,ETeamTabType.create };
            isHas = false;
            m_none.SetActive(true);
        }
        else  //有军团
        {
            arr = new ETeamTabType[] { ETeamTabType.rank, ETeamTabType.search };
            isHas = true;
            m_has.SetActive(true);
        }

        for (int i = 0; i < arr.Length; i++)
        {
            TeamTabItem item = null;
            if (isHas)
            {
                item = Common.res.AddChildLocal(m_tab_grid_has.gameObject, "UI/Team/TeamHasTabItem").GetComponent<TeamTabItem>();
                // Set before team_tab_type because that setter reads isHas.
                item.isHas = true;
            }
            else
            {
                item = Common.res.AddChildLocal(m_tab_grid_none.gameObject, "UI/Team/TeamTabItem").GetComponent<TeamTabItem>();
                item.isHas = false;
            }
            item.team_tab_type = arr[i];
            GameObject win = null;
            switch (arr[i])
            {
                case ETeamTabType.rank:
                    win = Common.res.AddChildLocal(m_win_panel, "UI/Team/TeamRankUIWin");
                    break;
                case ETeamTabType.search:
                    win = Common.res.AddChildLocal(m_win_panel, "UI/Team/TeamSearchPop");
                    break;
                case ETeamTabType.create:
                    win = Common.res.AddChildLocal(m_win_panel, "UI/Team/CreateTeamPop");
                    break;
            }
            // Each content window is registered for clearSubWin and passed to its tab through
            // setActivateWin.
            listContentWin.Add(win.GetComponent<GWindow>());
            item.setActivateWin(win);
            // The tab matching selectTabDef is preselected, which is rank unless it has been
            // changed since the last hide.
            if (item.team_tab_type == selectTabDef)
            {
                item.setSelectTab();
            }
            UIEventListener.Get(item.gameObject).onClick = onTabClick;
        }

        m_tab_grid_has.repositionNow = true;
        m_tab_grid_none.repositionNow = true;
    }

    private void onTabClick(GameObject go)
    {
        TeamTabItem item = go.GetComponent<TeamTabItem>();

        // Clicking the current tab again is ignored. A new tab only updates selectTabDef and the
        // create background here.
        if (item.team_tab_type != selectTabDef)
        {
            selectTabDef = item.team_tab_type;
            setBg();
        }
    }

    private void setBg()
    {
        // The create background is visible only while the create tab is selected.
        bool isCreate = selectTabDef == ETeamTabType.create ? true : false;
        m_bg_create.SetActive(isCreate);
    }

}
