/*
 * Team ranking window with a month tab, selected by default, and an all-time tab. OnShow registers
 * for notices, builds the tabs and requests the selected ranking. Both ranking replies go through
 * updateRankList, which rebuilds rows from mTeamModel.teamList into one of two grids depending on
 * whether the viewer has a team, then adds teamSelfList rows to a separate layer. mTeamDic links
 * team ids to rows, so an apply reply can mark the right row. OnHide unregisters and destroys
 * every built row and tab.
 */
using Game.FrameWork;
using Game.FrameWork.Interfaces;
using System;
using System.Collections.Generic;
using UnityEngine;

public class TeamRankUIWinMediator : GWindow, INoticeResponder
{
    TeamModel mTeamModel;
    InfoModel mInfoModel;

    public GameObject m_btn_info;


    public UIScrollView m_scroll_view;
    public UIGrid m_tab_grid;
    public UIGrid m_rank_grid;

    public GameObject m_self_layer;

    public GameObject m_go_has;
    public GameObject m_go_none;

    public UIScrollView m_scroll_view_has;
    public UIGrid m_rank_grid_has;
    /// <summary>
    /// Only updateRankList fills this map, so the own-team rows in m_self_layer are never in it.
    /// </summary>
    Dictionary<long, TeamItem> mTeamDic = new Dictionary<long, TeamItem>();

    void Awake()
    {
        mTeamModel = Common.facade.RetrieveModel("TeamModel") as TeamModel;
        mInfoModel = Common.facade.RetrieveModel("InfoModel") as InfoModel;

        UIEventListener.Get(m_btn_info).onClick = onInfoClick;


    }

    void onInfoClick(GameObject go)
    {
        Common.ui.OpenPopUpWindow("UI/Team/TeamInfoPop", null, true);
    }

    IList<string> _noticeList = new[]{
        "mv_get_all_team_list_succ",
        "mv_get_month_team_list_succ",
        "mv_apply_team_back_succ"
    };

    public IList<string> NotificationList()
    {
        return _noticeList;
    }

    public void NotifyHandler(INotification note)
    {
        switch (note.Type)
        {
            case "mv_get_all_team_list_succ":
                onTeamListSucc();
                break;
            case "mv_get_month_team_list_succ":
                onMonthTeamListSucc();
                break;

            case "mv_apply_team_back_succ":
                onApplySucc((long)note.Body);
                break;

        }
    }



    void onApplySucc(long handleTeamId)
    {

        Common.ui.ShowTips("UI/Common/ShowInfoTip", Lang.Get("apply_team_tip"));

        // Setting state to 1 blocks a second apply, because onApplyClick only sends a request when
        // state is 0. Ids without a row on screen only get the tip.
        if (mTeamDic.ContainsKey(handleTeamId)) {
            TeamVO vo = mTeamDic[handleTeamId].vo;
            vo.state = 1;
            mTeamDic[handleTeamId].vo = vo;
        }
      
    }

    void onMonthTeamListSucc()
    {
        updateRankList();
    }
    void onTeamListSucc()
    {
        updateRankList();
    }



    void updateRankList()
    {
         mTeamDic.Clear();
        this.m_scroll_view.ResetPos();
        MyTools.DestroyChildren(m_rank_grid.gameObject);

        m_scroll_view_has.ResetPos();
        MyTools.DestroyChildren(m_rank_grid_has.gameObject);

        MyTools.DestroyChildren(m_self_layer);

        // A teamId of -1 makes ishas false. That shows the no-team panel and puts rows in
        // m_rank_grid; any other id uses the _has panel and grid.
        bool ishas = mInfoModel.selfRoleVO.teamId == -1 ? false : true;

        m_go_has.SetActive(ishas);
        m_go_none.SetActive(!ishas);


        for (int i = 0; i < mTeamModel.teamList.Count; i++)
        {
            GameObject parent = m_rank_grid.gameObject;
            if (ishas)
            {
                parent = m_rank_grid_has.gameObject;
            }
            TeamVO vo = mTeamModel.teamList[i];
            TeamItem item = null;
            // The viewer's own team row uses the TeamSelfItem prefab; the -1 check stops an id of
            // -1 from matching.
            if (mInfoModel.selfRoleVO.teamId !=-1 && mInfoModel.selfRoleVO.teamId == vo.id)
            {
                item = Common.res.AddChildLocal(parent, "UI/Team/TeamSelfItem").GetComponent<TeamItem>();
            }
            else
            {
                item = Common.res.AddChildLocal(parent, "UI/Team/TeamItem").GetComponent<TeamItem>();
            }

            item.isHasTeam = ishas;
            item.vo = vo;

            UIEventListener.Get(item.m_btn_apply).onClick = onApplyClick;
            UIEventListener.Get(item.gameObject).onClick = onTeamItemClick;
            // Indexer assignment, so a duplicate team id replaces the earlier row in the map while
            // both rows stay on screen.
            mTeamDic[vo.id] = item;
        }

        m_rank_grid.repositionNow = true;
        m_rank_grid_has.repositionNow = true;



        // teamSelfList rows get no click handlers and no map entry.
        for (int i = 0; i < mTeamModel.teamSelfList.Count; i++)
        {
            TeamItem item = Common.res.AddChildLocal(m_self_layer, "UI/Team/TeamSelfItem").GetComponent<TeamItem>();
            item.isHasTeam = ishas;
            item.vo = mTeamModel.teamSelfList[i];
        }
    }

    void onTeamItemClick(GameObject go)
    {
        TeamItem item = go.GetComponent<TeamItem>();

        TeamVO vo = item.vo as TeamVO;
        // Rows without a positive captainId do nothing on click.
        if (vo != null && vo.captainId > 0)
        {
            Common.ui.OpenPopUpWindow("UI/Team/SelfTeamInfoPop", vo.captainId, true);
        }
    }

    void onApplyClick(GameObject go)
    {
        // The apply button must be a direct child of the TeamItem object.
        TeamItem item = go.transform.parent.GetComponent<TeamItem>();

        TeamVO vo = item.vo as TeamVO;
        if (vo != null && vo.state == 0)
        {
            mTeamModel.DoApplyTeamAsk(vo.id);
        }
    }
   
    public override void OnShow(object data = null)
    {
        Common.facade.RegisterResponder(this);
        initTab();
        getRank();
        
    }

    /// <summary>
    /// Month is the default tab. OnHide doesn't reset this field, so the last chosen tab comes back
    /// on reopen.
    /// </summary>
    teamRankType selectTabDef = teamRankType.month;

    void initTab()
    {
      
        tablists.Clear();
        MyTools.DestroyChildren(m_tab_grid.gameObject);

        teamRankType[] lists = new teamRankType[]{
            teamRankType.month,
            teamRankType.all
        };
        for (int i = 0; i < lists.Length; i++)
        {
            var tab = Common.res.AddChildLocal(m_tab_grid.gameObject, "UI/Team/TeamRankTabItem").GetComponent<TeamRankTabItem>();
            tab.team_tank_type = lists[i];
            if (tab.team_tank_type == selectTabDef)
            {
                tab.setSelectTab();
            }
            UIEventListener.Get(tab.gameObject).onClick = onTabClick;
            tablists.Add(tab);
        }
        m_tab_grid.repositionNow = true;
    }
    List<TeamRankTabItem> tablists = new List<TeamRankTabItem>();

    void onTabClick(GameObject go)
    {
        TeamRankTabItem tab = go.GetComponent<TeamRankTabItem>();

        if (tab.team_tank_type != selectTabDef)
        {
            selectTabDef = tab.team_tank_type;
            getRank();
        }


    }

    void getRank()
    {
        switch (selectTabDef)
        {
            case teamRankType.all:
                mTeamModel.DoGetTeamSumRankAsk();
                break;
            case teamRankType.month:
                mTeamModel.DoGetTeamMonthRankAsk();
                break;
        }

        // After each request, the selected tab's title is colored RGB (0.63, 0.28, 0) and the
        // others white. initTab must fill tablists before OnShow's first getRank, or no title gets
        // colored.
        foreach (TeamRankTabItem it in tablists)
        {
            if (it.team_tank_type == selectTabDef)
            {
                it.m_txt_title.color = new Color(0.63f, 0.28f, 0f);
            }
            else
            {
                it.m_txt_title.color = Color.white;
            }
        }
    }

    public override void OnHide()
    {
        Common.facade.RemoveResponder(this);
        mTeamDic.Clear();
        tablists.Clear();
        MyTools.DestroyChildren(m_tab_grid.gameObject);
        this.m_scroll_view.ResetPos();
        MyTools.DestroyChildren(m_rank_grid.gameObject);

        m_scroll_view_has.ResetPos();
        MyTools.DestroyChildren(m_rank_grid_has.gameObject);

        MyTools.DestroyChildren(m_self_layer);
    }
}
