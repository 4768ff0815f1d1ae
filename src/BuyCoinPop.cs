/*
 * Shows every coin package from the static buy-coin table as a CoinItem and handles buying one
 * with the player's rmb balance. A buy click checks the balance. When the balance is short, the
 * player is offered the pay window, but only if a payment channel flag is on; otherwise a confirm
 * alert leads to callRoleRmb, which sends the request through ActivityModel. isBuying stays true
 * from that request until a success or fail notification arrives, so clicks in between are
 * ignored. OnShow rebuilds the list and OnHide tears it down, and both clear the flag.
 */
using Game.FrameWork.Interfaces;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class BuyCoinPop : GWindow ,INoticeResponder{

    public GameObject m_btn_close;
    public UIGrid m_grid_list;
    public UIScrollView m_scroll_view;

    private ActivityModel mActivityModel;
    private InfoModel mInfoModel;

    /// <summary>
    /// Set only after a buy request is sent; cleared by either result notification, by OnShow and
    /// by OnHide.
    /// </summary>
    private bool isBuying;

    /// <summary>
    /// Package picked by the last accepted click; callRoleRmb reads its id after the alert closes.
    /// </summary>
    private CoinVO vo;

    private IList<string> _noticeList = new string[] {
			"mv_buy_coin_succ",
            "mv_buy_coin_fail"
		};

	void Awake () 
    {
        mActivityModel = Common.facade.RetrieveModel("ActivityModel") as ActivityModel;
        mInfoModel = Common.facade.RetrieveModel("InfoModel") as InfoModel;
       
        UIEventListener.Get(m_btn_close).onClick = onCloseClick;
	}


    private void onCloseClick(GameObject go) 
    {
        Common.ui.ClosePopUpWinByName(winName);
    }

    #region INoticeResponder implementation

    public IList<string> NotificationList()
    {
        return _noticeList;
    }

    public void NotifyHandler(INotification note)
    {
        switch (note.Type)
        {
            case "mv_buy_coin_succ":
                onBuyCoinSucc();
                break;
            case "mv_buy_coin_fail":
                isBuying = false;
                break;
        }
    }

    private void onBuyCoinSucc() 
    {
        Common.ui.ShowTips("UI/Common/ShowInfoTip",Lang.Get("m_buy_coin_succ"));
        isBuying = false;
    }
    #endregion

    public override void OnShow(object data = null)
    {
        isBuying = false;
        m_scroll_view.ResetPos();
        //先清空
        MyTools.DestroyChildren(m_grid_list.gameObject);
        initList();
    }

    public override void OnHide()
    {
        vo = null;
        isBuying = false;
        m_scroll_view.ResetPos();
        MyTools.DestroyChildren(m_grid_list.gameObject);
    }

    #region 我要购币
    private void initList() 
    {
        List<CoinVO> list = new List<CoinVO>();
        // Rows follow the order in which the dictionary enumerates its values.
        foreach (BuyCoinStaticVO rvo in StaticDataModel.mStaticBuyCoinDic.Values) 
        {
            list.Add(CoinVO.Parse(rvo.id));
        }

        MyTools.DestroyChildren(m_grid_list.gameObject);

        for (int i = 0; i < list.Count; ++i)
        {
            var go = Common.res.AddChildLocal(m_grid_list.gameObject, "UI/Activity/CoinItem");
            var item = go.GetComponent<CoinItem>();
            item.vo = list[i];
            // Every row's buy button shares one handler, which finds its package through the
            // button's parent.
            UIEventListener.Get(item.m_btn_buy).onClick = onBuyByIdClick;
        }
        m_grid_list.repositionNow = true;
    }


    private void onBuyByIdClick(GameObject go)
    {
        if (isBuying) return;
        // Relies on the buy button being a direct child of the CoinItem object.
        vo = go.transform.parent.GetComponent<CoinItem>().vo;
        if (vo != null)
        {
            if (mInfoModel.selfRoleVO.rmb < vo.local.rmbNum)
            {
                // With none of the three payment flags on, a short balance ends the click here
                // with no message.
                if (Common.isOpenALiPay || Common.isOpenIOSIAP || Common.isOpenWPIAP)
                {
                    Alert.ShowAlert(callPayBack, Lang.Get("rmb_less_tip") + "," + Lang.Get("go_buy_pay_tip"));
                }
                return;
            }
            Alert.ShowAlert(callRoleRmb, Lang.Get("m_coin_cost_tip", vo.local.rmbNum, vo.local.coinNum));
        }
    }

    private void callPayBack(int isOk) 
    {
       // 1 is the confirm answer; any other value leaves this window open and does nothing.
       if(isOk == 1)
       {
           Common.ui.OpenPopUpWindow("UI/Pay/PayPopWin");
           Common.ui.ClosePopUpWinByName(winName);
       }
    }

    private void callRoleRmb(int isOk)
    {
        if (isOk == 1)
        {
            mActivityModel.DoBuyCoinAsk(vo.id);
            isBuying = true;
        }
    }
    #endregion
}
