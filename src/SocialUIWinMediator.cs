/*
 * Shows another player's social details as a row of tabs, each paired with a content window placed
 * under m_win_panel. Opening with data, or a vv_social_tab_change notice, clears the old tabs,
 * reads the target tab and role id, and sends season and role requests to InfoModel. When the
 * mv_get_other_role_succ reply arrives, initTab builds the tabs from roleInfoVOSelect. isInitSucc
 * stops later replies from rebuilding them until new data resets it. OnHide tears everything down
 * and also closes the flower popup.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using Game.FrameWork.Interfaces;

/// <summary>
/// ui中介层,负责具体ui功能 社交信息详情ui
/// </summary>
public class SocialUIWinMediator : GWindow, INoticeResponder
{
    public GameObject m_btn_close;
    public GameObject m_btn_close_all;
    public GameObject m_win_panel;
    public UIGrid m_tab_grid;
    public GameObject m_s_team;

    private InfoModel mInfoModel;

    private IList<string> _noticeList = new List<string>()
    {
        "vv_social_tab_change",
        "mv_get_other_role_succ",
    };

    /// <summary>
    /// Tab to select when the tabs are built; it is reset to info when the opening data has no type
    /// key.
    /// </summary>
    private ESocialType selectTabDef = ESocialType.info;

    private long selectRoleId;

    /// <summary>
    /// Content windows created by initTab, kept so clearSubWin can call OnHide on each one before
    /// their objects are destroyed.
    /// </summary>
    private List<GWindow> listContentWin = new List<GWindow>();

    /// <summary>
    /// True once initTab has built the tabs for the current data; initData and OnHide set it back
    /// to false.
    /// </summary>
    private bool isInitSucc = false;

	// Use this for initialization
    private void Awake()
    {
        mInfoModel = (InfoModel)Common.facade.RetrieveModel("InfoModel");

        UIEventListener.Get(m_btn_close).onClick = onCloseClick;
        UIEventListener.Get(m_btn_close_all).onClick = onCloseClick;
    }

    private void onCloseClick(GameObject go)
    {
        Common.ui.ClosePopUpWinByName(winName);
    }

    public IList<string> NotificationList()
    {
        return _noticeList;
    }

    public void NotifyHandler(INotification note)
    {
        switch (note.Type)
        {
            case "vv_social_tab_change":
                initData(note.Body);
                break;
            case "mv_get_other_role_succ":
                initTab();
                break;
        }

    }

    public override void OnShow(object data = null)
    {
        initData(data);
    }

    private void initData(object data)
    {
        // Null data leaves the current tabs and role id untouched, so only calls that pass a
        // Hashtable restart the window.
        if (data != null)
        {
            isInitSucc = false;
            clearSubWin();
            MyTools.DestroyChildren(m_tab_grid.gameObject);

            Hashtable ht = data as Hashtable;
            if (ht.ContainsKey("type"))
            {
                // The type value must be a boxed int and roleId a boxed long, since these unboxing
                // casts throw otherwise; when roleId is absent the previous selectRoleId is
                // reused.
                selectTabDef = (ESocialType)(int)ht["type"];
            }
            else
            {
                selectTabDef = ESocialType.info;
            }

            if (ht.ContainsKey("roleId"))
            {
                selectRoleId = (long)ht["roleId"];
            }

            // The selected role's id is zeroed before the new requests go out; initTab later reads
            // roleInfoVOSelect once the role reply arrives.
            mInfoModel.roleInfoVOSelect.roleId = 0;
            mInfoModel.DoSeasonInfoAsk(selectRoleId);
            mInfoModel.DoGetOtherRoleAsk(selectRoleId);
        }
    }

    public override void OnHide()
    {
        isInitSucc = false;
        clearSubWin();
        MyTools.DestroyChildren(m_tab_grid.gameObject);

        Common.ui.ClosePopUpWinByName("UI/Social/FlowerPop");
    }

    private void clearSubWin()
    {
        // Each content window gets its OnHide before the panel's children are destroyed. The list
        // is then emptied so the same windows are not hidden twice.
        for (int i = 0; i < listContentWin.Count; i++)
        {
            listContentWin[i].OnHide();
        }

        listContentWin.Clear();

        MyTools.DestroyChildren(m_win_panel);
    }

    private void initTab()
    {
        if (isInitSucc)
        {
            return;
        }

        isInitSucc = true;

        clearSubWin();
        MyTools.DestroyChildren(m_tab_grid.gameObject);
        MyTools.DestroyChildren(m_win_panel);

        ESocialType[] tabs = new ESocialType[] 
        {
            ESocialType.info,
            ESocialType.photo,
            ESocialType.season,
            ESocialType.team
        };

        // A teamId of -1 swaps the team tab for noneteam, which gets no content window because the
        // switch below has no case for it.
        if (mInfoModel.roleInfoVOSelect.teamId == -1)
        {
            tabs = new ESocialType[] 
            {
                ESocialType.info,
                ESocialType.photo,
                ESocialType.season,
                ESocialType.noneteam
            };
        }

        listContentWin.Clear();

        // The team marker shows only when the viewed role shares the player's team and is not the
        // player. For example, self roleId 100 in team 7 viewing roleId 200 in team 7 shows it,
        // while viewing roleId 100 hides it.
        if (mInfoModel.roleInfoVOSelect.teamId == -1)
        {
            m_s_team.SetActive(false);
        }
        else if (mInfoModel.roleInfoVOSelect.teamId == mInfoModel.selfRoleVO.teamId && mInfoModel.selfRoleVO.roleId != mInfoModel.roleInfoVOSelect.roleId)
        {
            m_s_team.SetActive(true);
        }
        else
        {
            m_s_team.SetActive(false);
        }

        for (int i = 0; i < tabs.Length; i++)
        {
            GameObject tabGo = Common.res.AddChildLocal(m_tab_grid.gameObject, "UI/Social/SocialTabItem");
            SocialTabItem item = tabGo.GetComponent<SocialTabItem>();
            item.social_type = tabs[i];

            GameObject winGo = null;

            switch (tabs[i])
            {
                case ESocialType.info:
                    winGo = Common.res.popWinAddChildLocal(m_win_panel, "UI/Rank/RankRoleInfoPop");
                    break;
                case ESocialType.photo:
                    winGo = Common.res.popWinAddChildLocal(m_win_panel, "UI/Social/PhotoAlbumUIWin");
                    break;
                case ESocialType.season:
                    winGo = Common.res.popWinAddChildLocal(m_win_panel, "UI/Social/BattleInfoPop");
                    break;
                case ESocialType.team:
                    winGo = Common.res.popWinAddChildLocal(m_win_panel, "UI/Social/SocialTeamInfoWin");
                    break;
            }

            if (winGo != null)
            {
                listContentWin.Add(winGo.GetComponent<GWindow>());
                item.setActivateWin(winGo);
            }

            // The noneteam tab cannot be toggled and has its background hidden; tapping it only
            // shows a tip through onTabClick.
            if (item.social_type == ESocialType.noneteam)
            {
                item.GetComponent<UIToggle>().enabled = false;
                item.m_s_bg.gameObject.SetActive(false);
                UIEventListener.Get(item.gameObject).onClick = onTabClick;
            }

            // Only the tab matching selectTabDef is selected; if none matches, such as type team
            // for a role with teamId -1, no tab is selected.
            if (item.social_type == selectTabDef)
            {
                item.setSelectTab();
            }
        }

        m_tab_grid.repositionNow = true;
    }

    private void onTabClick(GameObject go)
    {
        Common.ui.ShowTips("UI/Common/ShowInfoTip", Lang.Get("m_none_team_tip"));
    }
}
