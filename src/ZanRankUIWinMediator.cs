/*
 * Shows the zan and flower rankings with two rows of tabs: a main row choosing zan or flower and a
 * sub row choosing day, week or all. OnShow builds both rows, and building the sub row sends the
 * rank request for the current pair. The list itself is rebuilt only when InfoModel's reply notice
 * arrives. Tapping a rank row opens SocialUIWin with that role's id. OnHide does not reset the
 * selected tabs, so reopening shows the last choice.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using Game.FrameWork.Interfaces;

/// <summary>
/// 赞ui
/// </summary>
public class ZanRankUIWinMediator : GWindow, INoticeResponder
{
    public GameObject m_btn_back;
    public UIScrollView m_scroll_view;
    public UIGrid m_tab_sub_grid;
    public UIGrid m_tab_grid;
    public UIGrid m_rank_grid;
 
    private InfoModel mInfoModel;

    /// <summary>
    /// Main tab; switching it resets the sub tab to day.
    /// </summary>
    private EZanFlowerTab selectTabDef = EZanFlowerTab.zan;

    /// <summary>
    /// Sub tab; its enum value is cast to int as the period argument of both rank requests.
    /// </summary>
    private zanTabType selectSubTabDef = zanTabType.day;

    private IList<string> _noticeList = new List<string>()
    {
        "mv_get_dian_zan_rank_succ",
        "mv_get_send_flower_rank_succ",
    };

    // Use this for initialization
    private void Awake()
    {
        mInfoModel = (InfoModel)Common.facade.RetrieveModel("InfoModel");

        UIEventListener.Get(m_btn_back).onClick = onBackClick;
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
        switch (note.Type)
        {
            case "mv_get_dian_zan_rank_succ":
                onGetDianZanSucc();
                break;
            case "mv_get_send_flower_rank_succ":
                onFlowerRankSucc();
                break;
        }
    }

    private void onFlowerRankSucc()
    {
        updateFlowerRankList();
    }

    private void updateFlowerRankList()
    {
        // The scroll position resets and old rows are destroyed before new rows are added, so each
        // reply replaces the whole list.
        m_scroll_view.ResetPos();
        MyTools.DestroyChildren(m_rank_grid.gameObject);

        for (int i = 0; i < mInfoModel.flowerRankList.Count; i++)
        {
            GameObject go = Common.res.AddChildLocal(m_rank_grid.gameObject, "UI/Social/FlowerRankItem");
            FlowerRankItem item = go.GetComponent<FlowerRankItem>();
            item.vo = mInfoModel.flowerRankList[i];

            UIEventListener.Get(item.gameObject).onClick = onViewFlowerRoleInfoClick;
        }

        m_rank_grid.repositionNow = true;
    }

    private void onViewFlowerRoleInfoClick(GameObject go)
    {
        FlowerRankItem item = go.GetComponent<FlowerRankItem>();
        FlowerRankVO vo = item.vo;
        if (vo != null)
        {
            Hashtable ht = new Hashtable();
            // SocialUIWinMediator.initData reads this key and unboxes it as long.
            ht["roleId"] = vo.roleId;

            Common.ui.OpenPopUpWindow("UI/Social/SocialUIWin", ht, true);
        }
    }

    private void onGetDianZanSucc()
    {
        updateRankList();
    }

    private void updateRankList()
    {
        m_scroll_view.ResetPos();
        MyTools.DestroyChildren(m_rank_grid.gameObject);

        for (int i = 0; i < mInfoModel.zanRankList.Count; i++)
        {
            GameObject go = null;
            ZanRankItem item = null;
            // The row prefab follows the sub tab that is current when the reply arrives. Rows for
            // all hide the gained amount, while day and week rows show it.
            switch (selectSubTabDef)
            {
                case zanTabType.all:
                    go = Common.res.AddChildLocal(m_rank_grid.gameObject, "UI/Social/ZanRankItem");
                    item = go.GetComponent<ZanRankItem>();
                    break;
                case zanTabType.day:
                    go = Common.res.AddChildLocal(m_rank_grid.gameObject, "UI/Social/ZanRankDailyItem");
                    item = go.GetComponent<ZanRankItem>();
                    break;
                case zanTabType.week:
                    go = Common.res.AddChildLocal(m_rank_grid.gameObject, "UI/Social/ZanRankWeekItem");
                    item = go.GetComponent<ZanRankItem>();
                    break;
            }
            item.vo = mInfoModel.zanRankList[i];

            UIEventListener.Get(item.gameObject).onClick = onViewRoleInfoClick;
            if (selectSubTabDef == zanTabType.all)
	        {
                item.isShowAdd = false;
            }
            else
            {
                item.isShowAdd = true;
            }
        }

        m_rank_grid.repositionNow = true;
    }

    private void onViewRoleInfoClick(GameObject go)
    {
        ZanRankItem item = go.GetComponent<ZanRankItem>();
        ZanRankVO vo = item.vo;
        if (vo != null)
        {
            Hashtable ht = new Hashtable();
            ht["roleId"] = vo.roleId;

            Common.ui.OpenPopUpWindow("UI/Social/SocialUIWin", ht, true);
        }
    }

    private void onAddRoomClick(GameObject go)
    {
        // Looks up the row on the clicked object's parent, so it expects to be bound to a child of
        // a rank row rather than to the row itself.
        ZanRankItem item = go.transform.parent.GetComponent<ZanRankItem>();
        ZanRankVO vo = item.vo;
        if (vo != null)
        {
            Hashtable ht = new Hashtable();
            ht["roleId"] = vo.roleId;

            Common.ui.OpenPopUpWindow("UI/Social/SocialUIWin", ht, true);
        }
    }

    /// <summary>
    /// Both tab rows are rebuilt on each show; only initSubTab sends a rank request.
    /// </summary>
    public override void OnShow(object data = null)
    {
        initTab();
        initSubTab();
    }

    private void initSubTab()
    {
        MyTools.DestroyChildren(m_tab_sub_grid.gameObject);

        zanTabType[] tabs = new zanTabType[] 
        {
           zanTabType.day,
           zanTabType.week,
           zanTabType.all
        };

        for (int i = 0; i < tabs.Length; i++)
        {
            GameObject go = Common.res.AddChildLocal(m_tab_sub_grid.gameObject, "UI/Social/ZanTabItem");
            ZanTabItem item = go.GetComponent<ZanTabItem>();
            item.zan_type = tabs[i];

            if (item.zan_type == selectSubTabDef)
            {
                item.setSelectTab();
            }

            UIEventListener.Get(item.gameObject).onClick = onSubTabClick;
        }

        m_tab_sub_grid.repositionNow = true;

        getRank();
    }

    private void initTab()
    {
        MyTools.DestroyChildren(m_tab_grid.gameObject);

        EZanFlowerTab[] tabs = new EZanFlowerTab[] 
        {
           EZanFlowerTab.zan,
           EZanFlowerTab.flower
        };

        for (int i = 0; i < tabs.Length; i++)
        {
            GameObject go = Common.res.AddChildLocal(m_tab_grid.gameObject, "UI/Social/ZanFlowerTabItem");
            ZanFlowerTabItem item = go.GetComponent<ZanFlowerTabItem>();
            item.zan_flower_tab_type = tabs[i];

            if (item.zan_flower_tab_type == selectTabDef)
            {
                item.setSelectTab();
            }

            UIEventListener.Get(item.gameObject).onClick = onTabClick;
        }

        m_tab_grid.repositionNow = true;
    }

    private void onTabClick(GameObject go)
    {
        ZanFlowerTabItem item = go.GetComponent<ZanFlowerTabItem>();
        //已经选中该tab
        if (item.zan_flower_tab_type == selectTabDef)
        {
            return;
        }

        // Changing the main tab resets the sub tab to day and rebuilds the sub row, which sends
        // the new rank request; the main row is not rebuilt.
        selectTabDef = item.zan_flower_tab_type;
        selectSubTabDef = zanTabType.day;

        initSubTab();
    }

    private void onSubTabClick(GameObject go)
    {
        ZanTabItem item = go.GetComponent<ZanTabItem>();
        //已经选中该tab
        if (item.zan_type == selectSubTabDef)
        {
            return;
        }

        // The list is not rebuilt here; the request's reply notice triggers it.
        selectSubTabDef = item.zan_type;
        getRank();
    }

    private void getRank()
    {
        // For example, the flower tab with the week sub tab sends DoGetSendFlowerRankAsk with
        // (int)zanTabType.week.
        switch (selectTabDef)
        {
            case EZanFlowerTab.zan:
                mInfoModel.DoGetDianzanRankAsk((int)selectSubTabDef);
                break;
            case EZanFlowerTab.flower:
                mInfoModel.DoGetSendFlowerRankAsk((int)selectSubTabDef);
                break;
        }
    }

    /// <summary>
    /// Destroys both tab rows and the rank rows but leaves selectTabDef and selectSubTabDef as they
    /// are.
    /// </summary>
    public override void OnHide()
    {
        MyTools.DestroyChildren(m_tab_sub_grid.gameObject);
        MyTools.DestroyChildren(m_tab_grid.gameObject);

        m_scroll_view.ResetPos();
        MyTools.DestroyChildren(m_rank_grid.gameObject);
    }
}
