/*
 * Popup that lists teams or finds teams by name and sends apply requests. OnShow registers for
 * notices, clears the input and title, and requests the normal list only when the viewer has no
 * team. The list reply and the search reply each set their own title and rebuild the same grid.
 * mTeamDic links team ids to rows, so an apply reply can mark the applied row. OnHide unregisters
 * and clears rows, map, scroll position and input.
 */
using Game.FrameWork;
using Game.FrameWork.Interfaces;
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

public class TeamSearchPop : GWindow, INoticeResponder
{
    public GameObject m_btn_ref;
    public GameObject m_btn_search;
    public UIScrollView m_scroll_view;
    public UIGrid m_grid_list;

    public UIInput m_name_input;

    public UILabel m_txt_title;

    TeamModel mTeamModel;
    InfoModel mInfoModel;

    Dictionary<long, TeamItem> mTeamDic = new Dictionary<long, TeamItem>();
    void Awake()
    {
        mInfoModel = Common.facade.RetrieveModel("InfoModel") as InfoModel;
        mTeamModel = Common.facade.RetrieveModel("TeamModel") as TeamModel;

        UIEventListener.Get(m_btn_ref).onClick = onRefClick;
        UIEventListener.Get(m_btn_search).onClick = onSearchClick;
    }

    void onSearchClick(GameObject go)
    {
        // An empty name sends nothing.
        if (m_name_input.value != string.Empty)
        {
            mTeamModel.DoGetTeamByNameAsk(m_name_input.value);
        }
    }
    void onRefClick(GameObject go)
    {
        mTeamModel.DoGetTeamListAsk();
    }

    IList<string> _noticeList = new[]{
        "mv_get_team_list_succ",
        "mv_search_team_succ",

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
            case "mv_get_team_list_succ":
                onTeamListSucc();
                break;
            case "mv_search_team_succ":
                onSearchTeamSucc();
                break;
            case "mv_apply_team_back_succ":
                onApplySucc((long)note.Body);
                break;

        }
    }

    void onApplySucc(long handleTeamId)
    {
        Common.ui.ShowTips("UI/Common/ShowInfoTip", Lang.Get("apply_team_tip"));
        // Setting state to 1 blocks a second apply, since onApplyClick only sends a request when
        // state is 0.
        if (mTeamDic.ContainsKey(handleTeamId))
        {
            TeamVO vo = mTeamDic[handleTeamId].vo;
            vo.state = 1;
            mTeamDic[handleTeamId].vo = vo;
        }
    }

    void onTeamListSucc()
    {
        m_txt_title.text = Lang.Get("m_team_normal_list_tip");
        updateList();
    }

    void onSearchTeamSucc()
    {
        m_txt_title.text = Lang.Get("m_team_search_list_tip");
        updateSearchList();
    }


    void updateSearchList()
    {
        mTeamDic.Clear();
        MyTools.DestroyChildren(m_grid_list.gameObject);
        this.m_scroll_view.ResetPos();

        // An empty result shows the no_team tip and leaves the grid empty after the clear above.
        if (mTeamModel.teamSearchList.Count <= 0)
        {
            Common.ui.ShowTips("UI/Common/ShowInfoTip", Lang.Get("no_team"));
            return;
        }
        for (int i = 0; i < mTeamModel.teamSearchList.Count; i++)
        {
            TeamVO vo = mTeamModel.teamSearchList[i];
            TeamItem item = Common.res.AddChildLocal(m_grid_list.gameObject, "UI/Team/TeamItem").GetComponent<TeamItem>();
            item.isHasTeam =mInfoModel.selfRoleVO.teamId==-1?false:true;
            item.vo = vo;

            UIEventListener.Get(item.m_btn_apply).onClick = onApplyClick;
            UIEventListener.Get(item.gameObject).onClick = onTeamItemClick;
            mTeamDic[vo.id] = item;
        }

        m_grid_list.repositionNow = true;
    }

    void onTeamItemClick(GameObject go)
    {
        TeamItem item = go.GetComponent<TeamItem> ();

        TeamVO vo = item.vo as TeamVO;
        if (vo != null && vo.captainId > 0)
        {
            Common.ui.OpenPopUpWindow("UI/Team/SelfTeamInfoPop", vo.captainId, true);
        }
    }

    void updateList()
    {
        mTeamDic.Clear();
        this.m_scroll_view.ResetPos();
        MyTools.DestroyChildren(m_grid_list.gameObject);
        for (int i = 0; i < mTeamModel.teamList.Count;i++ )
        {
            TeamVO vo = mTeamModel.teamList[i];
            TeamItem item = Common.res.AddChildLocal(m_grid_list.gameObject, "UI/Team/TeamItem").GetComponent<TeamItem>();
            item.isHasTeam = mInfoModel.selfRoleVO.teamId == -1 ? false : true;
            item.vo = vo;
            // Rank display is turned off here for the normal list only; search rows don't set
            // isShowRank.
            item.isShowRank = false;
            UIEventListener.Get(item.m_btn_apply).onClick = onApplyClick;
            UIEventListener.Get(item.gameObject).onClick = onTeamItemClick;
            mTeamDic[vo.id] = item;
        }

        m_grid_list.repositionNow = true;
    }

    void onApplyClick(GameObject go)
    {
        // The apply button must be a direct child of the TeamItem object.
        TeamItem item = go.transform.parent.GetComponent<TeamItem>();
        
        TeamVO vo = item.vo as TeamVO;
        if (vo != null && vo.state ==0)
        {
            mTeamModel.DoApplyTeamAsk(vo.id);
        }
    }

    public override void OnShow(object data = null)
    {
        Common.facade.RegisterResponder(this);
        m_name_input.value = string.Empty;
        m_txt_title.text = string.Empty;
        // With no team, the refresh button is shown and the normal list is requested at once. A
        // viewer already in a team sees nothing until they search.
        if (mInfoModel.selfRoleVO.teamId == -1)
        {
            m_btn_ref.SetActive(true);
            mTeamModel.DoGetTeamListAsk();
        }
        else {
            m_btn_ref.SetActive(false);
        }
    }

    public override void OnHide()
    {
        Common.facade.RemoveResponder(this);
        mTeamDic.Clear();
        MyTools.DestroyChildren(m_grid_list.gameObject);
        this.m_scroll_view.ResetPos();
        m_name_input.value = string.Empty;
    }
}
