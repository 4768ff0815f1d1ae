/*
 * Shows the end-of-battle results window, with a title chosen by room type, the player's own row
 * and rank, and one instantiated row per ranked entry in the battle model. OnShow rebuilds the
 * list from BattleModel state and OnHide tears the rows down again, so each showing starts from an
 * empty grid. Buttons either switch back to the main window or build share text from the player's
 * own result. A share-coin badge is refreshed on every show and again whenever the
 * "mv_get_share_coin_succ" notice arrives.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using Game.FrameWork;
using Game.FrameWork.Interfaces;

/**********
 * 游戏结束，列表窗口
 * 
 * *********/
public class BattleOverWinMediator : GWindow , INoticeResponder
{
    public UIScrollView m_scroll_view;
    public UIGrid m_grid_list;

    public GameObject m_btn_start;
    public GameObject m_btn_back;
    public GameObject m_btn_share;

    /// <summary>
    /// The only notice this window answers; NotifyHandler switches on the same string, so both must
    /// change together.
    /// </summary>
    private IList<string> _noticeList = new string[]{ "mv_get_share_coin_succ" , };
    private BattleModel mBattleModel;
    private FriendModel mFriendModel;
    private InfoModel mInfoModel;
    public BattleOverItem selfItem; //本人

    public GameObject m_share_coin_go;
    public UILabel m_share_coin_txt;
    public UILabel m_self_rank; //自己排名

    public UILabel m_txt_title;

    private void Awake()
    {
        mBattleModel = Common.facade.RetrieveModel("BattleModel") as BattleModel;
        mFriendModel = Common.facade.RetrieveModel("FriendModel") as FriendModel;
        mInfoModel = Common.facade.RetrieveModel("InfoModel") as InfoModel;
        // Both the start and back buttons are bound to the same handler, so either one returns to
        // the main window.
        UIEventListener.Get(m_btn_share).onClick = onShareClick;
        UIEventListener.Get(m_btn_start).onClick = onStartClick;
        UIEventListener.Get(m_btn_back).onClick = onStartClick;
    }

    private void onStartClick(GameObject go)
    {
        string tWinName = "UI/Main/MainUIWin";
        Common.ui.SwitchWin(tWinName);
    }

    private void onShareClick(GameObject go)
    {
        string tStr = string.Empty;

        // Challenge (tz) rooms share only the rank through template 3. Other rooms share template
        // 2 with the formatted weight and the rank. The score is truncated to int before
        // formatting, so 152.9 becomes 152.
        if (mBattleModel.lastRoomType == ERoomType.tz)
        {
            tStr = string.Format(StaticDataModel.mStaticShareDescDic[3], mBattleModel.selfBattleOverVO.rank);
        }
        else
        {
            string weight = MyTools.WeightFormat((int)(mBattleModel.selfBattleOverVO.score));
            tStr = string.Format(StaticDataModel.mStaticShareDescDic[2], weight, mBattleModel.selfBattleOverVO.rank);
        }
        Common.shareTools.ShareAPI(tStr);
    }

    public IList<string> NotificationList()
    {
        return _noticeList;
    }

    public void NotifyHandler(INotification note)
    {
        switch (note.Type)
        {
            case "mv_get_share_coin_succ":
                onShareCoinSucc();
                break;
        }
    }

    void onShareCoinSucc()
    {
        // The badge is hidden unless shareCoin is positive, so zero or negative counts show
        // nothing.
        if (mInfoModel.selfRoleVO.shareCoin > 0)
        {
            m_share_coin_go.SetActive(true);
            m_share_coin_txt.text = mInfoModel.selfRoleVO.shareCoin.ToString();
        }
        else
        {
            m_share_coin_go.SetActive(false);
        }
    }

    void onGetOtherRoleSucc(RoleInfoVO vo)
    {
    }

    public override void OnShow( object data = null )
    {
        updateList();
    }

    public override void OnHide()
    {
        // Resets the scroll and destroys every row so the next OnShow does not stack new rows on
        // stale ones.
        m_scroll_view.ResetPos();
        MyTools.DestroyChildren(m_grid_list.gameObject);
    }

    void updateList()
    {
        if (mBattleModel.lastRoomType == ERoomType.tz)
        {
            m_txt_title.text = Lang.Get("m_txt_tz_over_tip");
        } 
        else if (mBattleModel.lastRoomType == ERoomType.normal)
        {
            m_txt_title.text = Lang.Get("m_txt_sx_over_tip");
        }
        else
        {
            m_txt_title.text = Lang.Get("m_txt_over_tip");
        }

        // The own-result item is filled from selfBattleOverVO, so that value must be set before
        // the window is shown.
        selfItem.needCenter = true;
        selfItem.vo = mBattleModel.selfBattleOverVO;
        m_self_rank.text = mBattleModel.selfBattleOverVO.rank.ToString();

        m_scroll_view.ResetPos();
        // Rows are cleared first, then one BattleOverItem prefab is added per list entry in list
        // order. An empty list leaves an empty grid.
        MyTools.DestroyChildren(m_grid_list.gameObject);
        for (int i = 0; i < mBattleModel.battleOvreList.Count; i++)
        {
            BattleOverVO tRank = mBattleModel.battleOvreList[i];
            BattleOverItem tItem = Common.res.AddChildLocal( m_grid_list.gameObject, "UI/Battle/BattleOverItem" ).GetComponent<BattleOverItem>();
            tItem.vo = tRank;
            UIEventListener.Get(tItem.gameObject).onClick = onViewRoleInfoClick;
        }
        // Asks the grid to lay out the newly added children instead of positioning each row here.
        m_grid_list.repositionNow = true;

        // In battle-test mode the window immediately asks to start another round of the same room
        // type.
        if (Common.res.isBattleTest)
        {
            mBattleModel.DoBeginPlayAsk((int)mBattleModel.lastRoomType);
        }

        onShareCoinSucc();
    }

    void onViewRoleInfoClick(GameObject go)
    {
        // Reads the row data back from the clicked item and opens the social popup keyed by that
        // roleId. Rows with no data do nothing.
        BattleOverVO tVO = go.GetComponent<BattleOverItem>().vo;
        if (tVO != null)
        {
            Hashtable tHash = new Hashtable();
            tHash["roleId"] = tVO.roleId;
            Common.ui.OpenPopUpWindow("UI/Social/SocialUIWin", tHash, true);
        }
    }
}
