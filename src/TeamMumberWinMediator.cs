/*
 * Team member window with an all-time tab and a daily contribution tab. OnShow builds the tabs and
 * asks TeamModel for the selected tab's ranking. Either ranking reply rebuilds the looper from
 * mTeamModel.teamMumberList. During the rebuild, each member gets action flags based on the
 * viewer's own teamState, row and pop-button clicks are wired, and team info is requested; its
 * reply fills the member count. Remove and transfer replies trigger getRank again, and a
 * vice-leader reply refreshes the job badges.
 */
using Game.FrameWork;
using Game.FrameWork.Interfaces;
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class TeamMumberWinMediator : GWindow, INoticeResponder
{
    public GameObject m_btn_back;

    public UILabel m_txt_count;


    public UIScrollViewLooper m_looper;
    public UIGrid m_tab_grid;


    TeamModel mTeamModel;
    InfoModel mInfoModel;


    /// <summary>
    /// OnHide does not reset this, so reopening the window restores the last chosen tab. It decides
    /// both which tab is highlighted and which ranking request getRank sends.
    /// </summary>
    teamNumberType selectTabDef;

    TeamMumberVO selectVO;
    void Awake()
    {
        mTeamModel = Common.facade.RetrieveModel("TeamModel") as TeamModel;
        mInfoModel = Common.facade.RetrieveModel("InfoModel") as InfoModel;


        UIEventListener.Get(m_btn_back).onClick = onBackClick;

    }


    void onBackClick(GameObject go)
    {
        Common.ui.WinBack(null);
    }

    IList<string> _noticeList = new[]{
       "mv_get_team_interface_succ",
       "mv_team_role_rank_succ",
        //自己操作返回消息
       "mv_remote_team_succ",

       "mv_team_info_change",//修改工会基本信息
       "mv_set_viceleader_succ",
       "mv_get_team_daily_rank_succ",
       "mv_transfer_team_leader_succ"
    };

    public IList<string> NotificationList()
    {
        return _noticeList;
    }

    public void NotifyHandler(Game.FrameWork.Interfaces.INotification note)
    {
        switch (note.Type)
        {
            case "mv_team_role_rank_succ":
                onTeamNumberListSucc();
                break;
            case "mv_remote_team_succ":
                onRemoteTeamMumber();
                break;
            case "mv_team_info_change":
                onSelfTeamInfoChangeSucc((int)note.Body);
                break;
            case "mv_set_viceleader_succ":
                onSetViveleader(note.Body as TeamMumberVO);
                break;
            case "mv_get_team_interface_succ":
                onTeamInfoSucc();
                break;
            case "mv_get_team_daily_rank_succ":
                onTeamNumberListSucc();
                break;
            case "mv_transfer_team_leader_succ":
                onTransferSucc();
                break;
                
        }
    }


    void onTransferSucc()
    {
        getRank();
    }

    void onTeamInfoSucc()
    {
        m_txt_count.text = mTeamModel.teamInfoVO.teamNum;
    }

    /// <summary>
    /// Refreshes the job badge on every row currently in the looper; each row re-reads teamjob from
    /// its own VO.
    /// </summary>
    void onSetViveleader(TeamMumberVO vo)
    {
        for (int i = 0; i < m_looper.elementsList.Count; i++)
        {
            var item = m_looper.elementsList[i].GetComponent<TeamMumberItem>();
            item.updateJob();
        }
    }

    void onSelfTeamInfoChangeSucc(int result)
    {
        // Result 0 closes every popup and switches to the team window; any other result is
        // ignored.
        if (result == 0)
        {
            Common.ui.CloseAllPopUpWin();
            Common.ui.SwitchWin("UI/Team/TeamWin", null, true, false);
        }
    }

    void onRemoteTeamMumber()
    {
        getRank();
    }



    void onTeamNumberListSucc()
    {
        updateList();
    }

    public override void OnShow(object data = null)
    {
        ClientSocketState.teamNewState = 1;

        initTab();
        getRank();
    }

    void initTab()
    {
        // Old tabs are destroyed first, so repeated OnShow calls don't stack duplicate tabs.
        MyTools.DestroyChildren(m_tab_grid.gameObject);

        teamNumberType[] lists = new teamNumberType[]{
            teamNumberType.all,
            teamNumberType.daily
        };
        for (int i = 0; i < lists.Length; i++)
        {
            var tab = Common.res.AddChildLocal(m_tab_grid.gameObject, "UI/Team/TeamMumberTabItem").GetComponent<TeamMumberTabItem>();
            tab.team_number_type = lists[i];
            if (tab.team_number_type == selectTabDef)
            {
                tab.setSelectTab();
            }
            UIEventListener.Get(tab.gameObject).onClick = onTabClick;
        }
        m_tab_grid.repositionNow = true;
    }

    void onTabClick(GameObject go)
    {
        TeamMumberTabItem tab = go.GetComponent<TeamMumberTabItem>();
        // Clicking the tab that is already selected sends no request.
        if (tab.team_number_type != selectTabDef)
        {
            selectTabDef = tab.team_number_type;
            getRank();
        }
    }

    void getRank()
    {
        switch (selectTabDef)
        {
            case teamNumberType.all:
                mTeamModel.DoGetTeamRoleRankAsk();
                break;
            case teamNumberType.daily:
                mTeamModel.DoGetTeamDailyRankAsk();
                break;
        }
    }

    public override void OnHide()
    {
        MyTools.DestroyChildren(m_tab_grid.gameObject);

        // The member popup can open TranfserCodePop, so it is closed along with this window.
        Common.ui.ClosePopUpWinByName("UI/Team/TranfserCodePop");
        this.m_looper.Clear();
    }


    void updateList()
    {
        // The list is rebuilt from scratch on every ranking reply.
        this.m_looper.Clear();
        this.m_looper.elementPrefabName = "UI/Team/TeamMumberItem";
        for (int i = 0; i < this.mTeamModel.teamMumberList.Count; ++i)
        {

            TeamMumberVO vo = this.mTeamModel.teamMumberList[i];
            // The viewer's teamState sets each member's flags. With state 1, every member whose
            // teamjob isn't 1 gets both flags. With state 2, nobody gets isSetFDZ and only teamjob
            // 0 members get isShowOut. Any other state clears both. For example, a state 2 viewer
            // sees no pop button on a teamjob 2 row. The flags are written into the model's own
            // VOs.
            if (mInfoModel.selfRoleVO.teamState == 1)//公会长
            {
                if (vo.teamjob != 1)
                {
                    vo.isShowOut = true;
                    vo.isSetFDZ = true;
                }
                else
                {
                    vo.isShowOut = false;
                    vo.isSetFDZ = false;
                }
            }
            else  if (mInfoModel.selfRoleVO.teamState == 2)
            {
                vo.isSetFDZ = false;
                if (vo.teamjob == 0)
                {
                    vo.isShowOut = true;
                }
                else
                {
                    vo.isShowOut = false;
                }
               
            }
            else
            {
                vo.isShowOut = false;
                vo.isSetFDZ = false;
            }

            this.m_looper.AddElementVO(vo);
        }
        m_looper.m_element_grid.playAnimNum = 8;
        m_looper.m_element_grid.needPlayAnim = true;
        this.m_looper.StartLoop();
        // Click handlers are bound to the items in elementsList. onPopClick depends on m_btn_pop
        // being a direct child of the item.
        for (int i = 0; i < this.m_looper.elementsList.Count; ++i)
        {
            TeamMumberItem item = this.m_looper.elementsList[i].GetComponent<TeamMumberItem>();
            UIEventListener.Get(item.gameObject).onClick = onInfoClick;
            UIEventListener.Get(item.m_btn_pop).onClick = onPopClick;
        }

        // Requested after the list is built. Its "mv_get_team_interface_succ" reply is routed to
        // onTeamInfoSucc, which writes the member count label.
        this.mTeamModel.DoGetTeamInterfaceAsk();
    }

    void onPopClick(GameObject go)
    {
        selectVO = go.transform.parent.GetComponent<TeamMumberItem>().vo as TeamMumberVO;
        if (selectVO != null)
        {
            Common.ui.OpenPopUpWindow("UI/Team/TeamMunberPop", selectVO, true);
        }
    }

    void onInfoClick(GameObject go)
    {
        // Opens the social window with the member's roleId passed in a Hashtable under "roleId".
        TeamMumberVO vo = go.GetComponent<TeamMumberItem>().vo as TeamMumberVO;
        if (vo != null) {
            Hashtable obj = new Hashtable();
            obj["roleId"] = vo.roleId;
            Common.ui.OpenPopUpWindow("UI/Social/SocialUIWin", obj, true);
        }
    }
}
