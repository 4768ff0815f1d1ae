/*
 * Shows the death popup with the round's results, which it reads from the Hashtable passed to
 * OnShow. It offers revive, restart, quit and share. A revive must pass two checks, remaining
 * revives and enough rmb, then a confirm alert, before the revive request goes to BattleModel.
 * Quit and restart only send requests; the popup closes itself when the matching success notice
 * arrives. The share-coin badge is refreshed on show and on its notice.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using UnityEngine;
using Game.FrameWork;
using Game.FrameWork.Interfaces;

public class GameOverPop : GWindow, INoticeResponder
{
    public GameObject m_btn_start;
    public GameObject m_btn_back;
    public GameObject m_btn_share;
    public GameObject m_btn_fuhuo;

    public UILabel m_txt_title;

    public UILabel m_txt_zgts;
    public UILabel m_txt_weight;
    public UILabel m_txt_exp;
    public UILabel m_txt_coin;

    public UILabel m_txt_left;

    public GameObject m_share_coin_go;
    public UILabel m_share_coin_txt;

    private BattleModel mBattleModel;
    private InfoModel mInfoModel;
    public UILabel m_txt_self_rmb;
    /// <summary>
    /// Price of one revive in rmb. It is used for the balance check and inserted into the confirm
    /// text.
    /// </summary>
    private int fh_cost = 10;

    private IList<string> _noticeList = new string[] { "mv_quit_game_succ", "mv_begin_play_succ", "mv_get_share_coin_succ" };
    private int leftfuhuo;
    private void Awake()
    {
        mBattleModel = Common.facade.RetrieveModel("BattleModel") as BattleModel;
        mInfoModel = Common.facade.RetrieveModel("InfoModel") as InfoModel;
        UIEventListener.Get(m_btn_start).onClick = onStartClick;

        UIEventListener.Get(m_btn_share).onClick = onShareClick;
        UIEventListener.Get(m_btn_back).onClick = onBackClick;
        UIEventListener.Get(m_btn_fuhuo).onClick = onFuhuoClick;
    }

    void onFuhuoClick(GameObject go)
    {
        // Remaining revives are checked first, so a player out of revives sees that tip even when
        // also short of rmb.
        if (leftfuhuo <= 0)
        {
            Common.ui.ShowTips("UI/Common/ShowInfoTip", Lang.Get("m_txt_fuhuo_less_tip"));
            return;
        }
        if (mInfoModel.selfRoleVO.rmb < fh_cost)
        {
            Common.ui.ShowTips("UI/Common/ShowInfoTip", Lang.Get("rmb_less_tip"));
            return;
        }

        Alert.ShowAlert(callRmb, Lang.Get("battle_reborn_rmb_tip", fh_cost), false);
    }

    private void callRmb(int isOk)
    {
        // Only a result of 1 sends the revive request; any other value from the alert does
        // nothing.
        if (isOk == 1)
        {
            mBattleModel.DoRebornAsk();//复活请求
        }
    }

    private void onBackClick(GameObject go)
    {
        mBattleModel.DoQuitGameAsk();
    }

    private void onShareClick(GameObject go)
    {
        // Parses the weight string stored by OnShow, so it must be numeric. Before the first show
        // it is empty and Parse throws.
        string weightString = MyTools.WeightFormat(int.Parse(weight));
        string tStr = string.Format(StaticDataModel.mStaticShareDescDic[1], weightString);
        Common.shareTools.ShareAPI(tStr);
    }

    private void onStartClick(GameObject go)
    {
        // Sends only the request; the popup stays open until "mv_begin_play_succ" closes it.
        mBattleModel.DoEnterRoomAsk();//请求进入房间
    }


    public IList<string> NotificationList()
    {
        return _noticeList;
    }

    public void NotifyHandler(INotification note)
    {
        switch (note.Type)
        {
            case "mv_quit_game_succ":
                onQuitGameSucc();
                break;
            case "mv_begin_play_succ":
                onJoinBattleSucc();
                break;
            case "mv_get_share_coin_succ":
                onShareCoinSucc();
                break;
        }
    }

    void onShareCoinSucc()
    {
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

    void onQuitGameSucc()
    {
        Common.ui.ClosePopUpWinByName(winName);
    }

    void onJoinBattleSucc()
    {
        Common.ui.ClosePopUpWinByName(winName);
    }

    private string weight = string.Empty;

    public override void OnShow( object data = null )
    {
        // The data must be a Hashtable with the keys eatPlayerNum, maxWeight, exp, coin, leftfuhuo
        // and killname. A missing key makes ToString fail.
        Hashtable tHash = data as Hashtable;

        m_txt_zgts.text = tHash["eatPlayerNum"].ToString();
        weight = tHash["maxWeight"].ToString();
        m_txt_weight.text = weight;
        m_txt_exp.text = tHash["exp"].ToString();
        m_txt_coin.text = tHash["coin"].ToString();
        // An unboxing cast, so the stored value must be a boxed int; other numeric types throw.
        leftfuhuo = (int)tHash["leftfuhuo"];

        m_txt_self_rmb.text = "x" + mInfoModel.selfRoleVO.rmb.ToString();

        // Greys out the revive button when no revives remain. onFuhuoClick repeats the same check.
        if (leftfuhuo <= 0)
        {
            m_btn_fuhuo.GetComponent<UIButton>().isEnabled = false;
        }
        else
        {
            m_btn_fuhuo.GetComponent<UIButton>().isEnabled = true;
        }

        m_txt_left.text = Lang.Get("m_txt_fuhuo_left_tip", leftfuhuo);

        m_txt_title.text = Lang.Get("player_eat_tip", MyTools.initMsg(tHash["killname"].ToString()));

        // In battle-test mode the popup asks to re-enter a room immediately.
        if (Common.res.isBattleTest)
        {
            mBattleModel.DoEnterRoomAsk();
        }

        onShareCoinSucc();
    }

    public override void OnHide()
    {
        // Resets the count so a click after hiding is refused until the next OnShow supplies a
        // fresh value.
        leftfuhuo = 0;
    }
}
