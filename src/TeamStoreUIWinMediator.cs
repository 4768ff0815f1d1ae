/*
 * Runs the team store window. OnShow builds the tabs and asks TeamModel for the shop list, and the
 * "mv_get_team_shop_succ" notice fills the item list for the selected tab. A purchase goes click,
 * coin check, confirm alert, buy request, with iscanClick blocking repeat clicks until a success
 * or failure notice arrives. After a successful buy it refreshes character data, then equips the
 * bought goods according to goods type. Every equip success reloads the shop list so the selection
 * marks follow the equipped goods.
 */
using Game.FrameWork.Interfaces;
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class TeamStoreUIWinMediator : GWindow ,INoticeResponder
{
    public GameObject m_btn_back;
    public UIScrollView m_scroll_view;
    public UIGrid m_list_grid_role;
    public UIGrid m_tab_grid;
    public UILabel m_txt_exp;

    private TeamModel mTeamModel;
    private InfoModel mInfoModel;
    private StoreModel mStoreModel;
    private IList<string> _noticeList = new string[]{"mv_get_team_shop_succ", 
                                                         "mv_buy_team_shop_succ","mv_buy_team_shop_fail","mv_refresh_character_succ",
                                                         "mv_team_info_change","mv_change_picid_succ","mv_change_spore_succ",
                                                        "mv_change_tail_succ"};

    /// <summary>
    /// Starts as none (0) unless OnShow data sets it. With none, no tab is preselected and
    /// updateRoleList adds no items.
    /// </summary>
    private ETeamStoreIype selectTabDef;

    /// <summary>
    /// -1 means no purchase is waiting. It is set by onBuyTeamShopSucc and consumed by
    /// onRefreshCharacter.
    /// </summary>
    private int lastbuyId = -1;

    private TeamStoreRoleVO buyVO;

    /// <summary>
    /// False from confirming a buy until the buy success or failure notice arrives, so one purchase
    /// cannot be sent twice.
    /// </summary>
    private bool iscanClick = true;

    private void Awake()
    {
        mTeamModel = Common.facade.RetrieveModel("TeamModel") as TeamModel;
        mInfoModel = Common.facade.RetrieveModel("InfoModel") as InfoModel;
        mStoreModel = Common.facade.RetrieveModel("StoreModel") as StoreModel;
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

    public void NotifyHandler(Game.FrameWork.Interfaces.INotification note)
    {
        switch (note.Type)
        {
            case "mv_get_team_shop_succ":
                onGetTeamShopSucc();
                break;
            case "mv_buy_team_shop_fail":
                iscanClick = true;
                break;
            case "mv_buy_team_shop_succ":
                // The body is unboxed straight to int, so it must carry a boxed int.
                onBuyTeamShopSucc((int)note.Body);
                break;
            case "mv_refresh_character_succ":
                onRefreshCharacter();
                break;
            case "mv_team_info_change":
                onSelfTeamInfoChangeSucc((int)note.Body);
                break;
            case "mv_change_picid_succ":
                onChangePicIDSucc();
                break;
            case "mv_change_spore_succ":
                onSporeChangeSucc();
                break;
            case "mv_change_tail_succ":
                onChangeTailSucc();
                break;
        }
    }

    /// <summary>
    /// Tail, spore and picture changes all reload the shop list so the isSelect marks are rebuilt.
    /// </summary>
    private void onChangeTailSucc()
    {
        mTeamModel.DoGetTeamShopAsk();
    }

    private void onSporeChangeSucc()
    {
        mTeamModel.DoGetTeamShopAsk();
    }

    private void onChangePicIDSucc()
    {
        mTeamModel.DoGetTeamShopAsk();
    }

    /// <summary>
    /// If a purchase is pending, the bought goods are equipped instead of reloading the list, and
    /// that equip success reloads it later. For example, a bought shop id whose static record has
    /// goodstype 7 sends DoChangeSporeAsk(goodsId). An unknown id or any other type requests
    /// nothing. lastbuyId is cleared in every pending case, so later refreshes reload the list.
    /// </summary>
    private void onRefreshCharacter()
    {
        if (lastbuyId != -1)
        {
            if (StaticDataModel.mStaticTeamShopDic.ContainsKey(lastbuyId))
            {
                TeamShopStaticVO vo = StaticDataModel.mStaticTeamShopDic[lastbuyId];
                switch (vo.goodstype)
                {
                    case 0:
                        mInfoModel.DoChangePicAsk(vo.goodsId);
                        break;
                    case 7:
                        mStoreModel.DoChangeSporeAsk(vo.goodsId);
                        break;
                    case 10:
                        mTeamModel.DoChangeTailAsk(vo.goodsId);
                        break;
                }
            }
            lastbuyId = -1;
        }
        else
        {
            mTeamModel.DoGetTeamShopAsk();
        }
    }

    /// <summary>
    /// Only result 0 acts here: it closes pop-ups and switches to the team window. TeamWinMediator
    /// reacts to result 1 instead.
    /// </summary>
    private void onSelfTeamInfoChangeSucc(int result)
    {
        if (result == 0)
        {
            Common.ui.CloseAllPopUpWin();
            Common.ui.SwitchWin("UI/Team/TeamWin");
        }
    }

    /// <summary>
    /// The later character refresh notice reads lastbuyId to decide what to equip. Clicks are
    /// unlocked again here.
    /// </summary>
    private void onBuyTeamShopSucc(int id)
    {
        Common.ui.ShowTips("UI/Common/ShowInfoTip", Lang.Get("buy_succ_tip"));
        mInfoModel.DoRefreshCharacterAsk();
        lastbuyId = id;
        iscanClick = true;
    }

    private void onGetTeamShopSucc()
    {
        m_txt_exp.text = mTeamModel.teamCoin.ToString();
        updateRoleList();
    }

    /// <summary>
    /// data is unboxed as int and then cast to the enum, so it must be a boxed int. With null data,
    /// the previous selectTabDef is kept.
    /// </summary>
    public override void OnShow(object data = null)
    {
        if (data != null)
        {
            selectTabDef = (ETeamStoreIype)(int)data;
        }
        initTab();
    }

    /// <summary>
    /// Clears the pending purchase and click lock, destroys the tabs and items, and closes any role
    /// pop-up opened from this window.
    /// </summary>
    public override void OnHide()
    {
        lastbuyId = -1;
        iscanClick = true;
        m_scroll_view.ResetPos();
        MyTools.DestroyChildren(m_tab_grid.gameObject);
        MyTools.DestroyChildren(m_list_grid_role.gameObject);
        Common.ui.ClosePopUpWinByName("UI/Evolve/RoleGetWayPop");
    }

    private void initTab()
    {
        MyTools.DestroyChildren(m_tab_grid.gameObject);

        // Only the role and notopen tabs are built. Tail goods are listed only when OnShow passes
        // the tail value, because no tab selects it.
        ETeamStoreIype[] arr = new ETeamStoreIype[] { ETeamStoreIype.role,ETeamStoreIype.notopen };
        for (int i = 0; i < arr.Length;i++ )
        {
            TeamStoreTabItem item = Common.res.AddChildLocal(m_tab_grid.gameObject, "UI/Team/TeamStoreTabItem").GetComponent<TeamStoreTabItem>();
            item.info_type = arr[i];
            if (item.info_type == selectTabDef)
            {
                item.setSelectTab();
            }
            if (item.info_type == ETeamStoreIype.notopen)
            {
                // The notopen tab has its toggle disabled so it cannot become selected, and
                // onTabClick ignores it as well.
                item.GetComponent<UIToggle>().enabled = false;
            }
            UIEventListener.Get(item.gameObject).onClick = onTabClick;
        }

        m_tab_grid.repositionNow = true;

        // Items appear only after the shop-list notice arrives, not right away.
        getStoreList();

    }

    private void onTabClick(GameObject go)
    {
        TeamStoreTabItem item = go.GetComponent<TeamStoreTabItem>();
        if (item.info_type == ETeamStoreIype.notopen)
        {
            return;
        }
        // Clicking the tab that is already selected does nothing. Switching tabs only refilters
        // the cached teamStoreList and sends no request.
        if (item.info_type != selectTabDef)
        {
            selectTabDef = item.info_type;
            updateRoleList();
        }
    }

    private void getStoreList()
    {
        // Old items are removed before the request so they are not shown while waiting for the
        // reply.
        m_scroll_view.ResetPos();

        MyTools.DestroyChildren(m_list_grid_role.gameObject);

        mTeamModel.DoGetTeamShopAsk();
    }

    private void updateRoleList()
    {
        MyTools.DestroyChildren(m_list_grid_role.gameObject);

        m_scroll_view.ResetPos();

        List<TeamStoreRoleVO> arr = new List<TeamStoreRoleVO>();
        // The role tab keeps goods type 0 and the tail tab keeps type 10. Any other tab value
        // produces an empty list.
        for (int i = 0; i < mTeamModel.teamStoreList.Count; i++)
        {
            TeamStoreRoleVO vo = mTeamModel.teamStoreList[i];
            switch (selectTabDef)
            {
                case ETeamStoreIype.role:
                    if (vo.local.goodstype == 0)
                    {
                        arr.Add(vo);
                    }
                    break;
                case ETeamStoreIype.tail:
                    if (vo.local.goodstype == 10)
                    {
                        arr.Add(vo);
                    }
                    break;
            }
        }

        // Sorted with sortIdDesc, so a higher sortId appears first.
        arr.Sort(sortIdDesc);

        for (int i = 0; i < arr.Count; i++)
        {
            TeamStoreRoleItem item = null;
            TeamStoreRoleVO vo = arr[i];
            // Each goods type uses its own prefab. isSelect is true when goodsId matches the pic,
            // spore or tail id the player currently has.
            switch (vo.local.goodstype)
            {
                case 0:
                    item = Common.res.AddChildLocal(m_list_grid_role.gameObject, "UI/Team/TeamStoreRoleItem").GetComponent<TeamStoreRoleItem>();
                    if (vo.local.goodsId == mInfoModel.selfRoleVO.picId)
                    {
                        vo.isSelect = true;
                    }
                    else
                    {
                        vo.isSelect = false;
                    }
                    break;
                case 7:
                    item = Common.res.AddChildLocal(m_list_grid_role.gameObject, "UI/Team/TeamStoreSporeItem").GetComponent<TeamStoreRoleItem>();
                    if (vo.local.goodsId == mInfoModel.selfRoleVO.sporeId)
                    {
                        vo.isSelect = true;
                    }
                    else
                    {
                        vo.isSelect = false;
                    }
                    break;
                case 10:
                    item = Common.res.AddChildLocal(m_list_grid_role.gameObject, "UI/Team/TeamStoreTailItem").GetComponent<TeamStoreRoleItem>();
                    if (vo.local.goodsId == mInfoModel.selfRoleVO.tailId)
                    {
                        vo.isSelect = true;
                    }
                    else
                    {
                        vo.isSelect = false;
                    }
                    break;
            }
            // vo is assigned after isSelect is set, because the setter reads it to show the
            // selection mark.
            item.vo = vo;
            // The click handlers find the VO through the clicked object's parent. The buy button,
            // picture and view button must therefore be direct children of the item root.
            UIEventListener.Get(item.m_btn_buy.gameObject).onClick = onRoleClick;
            UIEventListener.Get(item.m_t_pic.gameObject).onClick = onInfoClick;
            if (item.m_btn_view != null)
            {
                UIEventListener.Get(item.m_btn_view.gameObject).onClick = onViewClick;
            }
        }
        m_list_grid_role.repositionNow = true;
    }

    /// <summary>
    /// Only tail goods react here, by opening their get-way pop-up with the VO.
    /// </summary>
    private void onViewClick(GameObject go)
    {
        TeamStoreRoleVO vo = go.transform.parent.GetComponent<TeamStoreRoleItem>().vo;
        switch (vo.local.goodstype)
        {
            case 10:
                onTailInfo(vo);
                break;
        }

    }

    /// <summary>
    /// Clicking the picture opens role info for type 0, equips an owned spore for type 7, and
    /// toggles tail equipping for type 10.
    /// </summary>
    private void onInfoClick(GameObject go)
    {
        TeamStoreRoleVO vo = go.transform.parent.GetComponent<TeamStoreRoleItem>().vo;
        switch (vo.local.goodstype)
        {
            case 0:
                onroleInfo(vo);
                break;
            case 7:
                onSporeInfo(vo);
                break;
            case 10:
                onChangeTail(vo);
                break;
        }
    }

    /// <summary>
    /// For an owned tail, clicking the one already equipped sends -1 to take it off, and clicking
    /// any other tail equips it. An unowned tail does nothing.
    /// </summary>
    private void onChangeTail(TeamStoreRoleVO vo)
    {
        if (vo.isGet)
        {
            if (vo.isSelect)
            {
                mTeamModel.DoChangeTailAsk(-1);
            }
            else
            {
                mTeamModel.DoChangeTailAsk(vo.local.goodsId);
            }
        }
    }

    private void onTailInfo(TeamStoreRoleVO vo)
    {
        Common.ui.OpenPopUpWindow("UI/Team/TailGetWayPop", vo);
    }

    private void onroleInfo(TeamStoreRoleVO tvo)
    {
        // The pop-up opens only when Parse returns an avatar for the goods id.
        AvatarVO vo = mInfoModel.selfRoleVO.Parse(tvo.local.goodsId);
        if (vo != null)
        {
            Common.ui.OpenPopUpWindow("UI/Evolve/RoleGetWayPop", vo);
        }
    }

    private void onSporeInfo(TeamStoreRoleVO tvo)
    {
        if (tvo.isGet)
        {
            mStoreModel.DoChangeSporeAsk(tvo.local.goodsId);
        }
    }

    /// <summary>
    /// Coins are checked before the confirm alert. buyVO is stored so callRole knows what to buy
    /// once the alert answers.
    /// </summary>
    private void onRoleClick(GameObject go)
    {
        if (!iscanClick)
        {
            return;
        }
        buyVO = go.transform.parent.GetComponent<TeamStoreRoleItem>().vo;

        if (mTeamModel.teamCoin < buyVO.local.price)
        {
            Common.ui.ShowTips("UI/Common/ShowInfoTip", Lang.Get("team_gxz_less_tip"));
            return;
        }

        Alert.ShowAlert(new Alert.AlertResultHandler(callRole), Lang.Get("team_store_buy_role_tip", buyVO.local.price));
    }

    /// <summary>
    /// isOk 1 means the player confirmed. Any other value drops the purchase without locking
    /// clicks.
    /// </summary>
    private void callRole(int isOk)
    {
        if (isOk == 1)
        {
            mTeamModel.DoBuyTeamShopAsk(buyVO.id);
            iscanClick = false;
        }
    }

    /// <summary>
    /// Comparison for List.Sort that puts a higher sortId first: sortIds 3 and 8 sort as 8, 3.
    /// Equal sortIds return 0, and List.Sort does not keep their original order.
    /// </summary>
    public static int sortIdDesc(TeamStoreRoleVO a, TeamStoreRoleVO b)
    {
        if (a.local.sortId < b.local.sortId)
        {
            return 1;
        }
        else if (a.local.sortId > b.local.sortId)
        {
            return -1;
        }
        return 0;
    }
}
