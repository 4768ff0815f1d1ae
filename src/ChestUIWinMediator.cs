/*
 * Shows the player's chests and handles opening and buying them. OnShow sends DoGetMagicBoxAsk,
 * and the get-success notification then runs updateList. updateList reuses one ChestItem per chest
 * id through chestDic and creates rows only for new ids. A click either sends DoBuyMagicBoxAsk at
 * once or, for an unowned type 1 chest, checks the rmb balance and asks for confirmation while
 * chest effects are hidden. After a buy succeeds, the reward list opens and the chest data is
 * requested again, which refreshes the rows; isGeting blocks clicks while a request is pending.
 */
using Game.FrameWork.Interfaces;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class ChestUIWinMediator : GWindow, INoticeResponder {

    public GameObject m_btn_back;
    public UIGrid m_list_grid;

    private InfoModel mInfoModel;
    private ActivityModel mActivityModel;

    private ChestVO mvo;

    private bool isGeting;

    /// <summary>
    /// Keyed by chest id; kept across refreshes so rows are updated in place, and emptied only in
    /// OnHide together with the row objects.
    /// </summary>
    private Dictionary<int, ChestItem> chestDic = new Dictionary<int,ChestItem>();

    private IList<string> _noticeList = new string[] {
			"mv_get_magic_box_succ",
            "mv_buy_magic_box_succ",
            "mv_buy_magic_box_fail",
            "mv_chest_hide_change"
		};

	void Awake () {
        mInfoModel = Common.facade.RetrieveModel("InfoModel") as InfoModel;
        mActivityModel = Common.facade.RetrieveModel("ActivityModel") as ActivityModel;

        UIEventListener.Get(m_btn_back).onClick = onBackClick;
	}

    private void onBackClick(GameObject go) 
    {
        Common.ui.WinBack();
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
            case "mv_get_magic_box_succ":
               ongetSucc();
                break;
            case "mv_buy_magic_box_succ":
                onBuySucc();
                break;
            case "mv_buy_magic_box_fail":
                isGeting = false;
                break;
            case "mv_chest_hide_change":
                // Body must be a bool; this window also sends this notice itself, before and after
                // the purchase alert.
                hideEffect((bool)note.Body);
                break;
            }
    }

    private void hideEffect(bool isHide) 
    {
        foreach (ChestItem citem in chestDic.Values) 
        {
            citem.setEffectHide(isHide);
        }
    }

    private void onBuySucc() 
    {
        // Passes the chest chosen at click time to the reward window, before the data request that
        // refreshes the rows.
        Common.ui.OpenPopUpWindow("UI/Activity/RewardListPopWin", mvo);
        mActivityModel.DoGetMagicBoxAsk();
        isGeting = false;
    }

    private void ongetSucc() 
    {
        updateList();
    }
    #endregion


    public override void OnShow(object data = null)
    {
        // The rows are built later, when the get-success notification calls updateList.
        mActivityModel.DoGetMagicBoxAsk();
        //先清空
        MyTools.DestroyChildren(m_list_grid.gameObject);
    }

    public override void OnHide()
    {
        mvo = null;
        isGeting = false;
        chestDic.Clear();
        MyTools.DestroyChildren(m_list_grid.gameObject);
    }

    private void updateList() 
    {
        int count = 0;
        for (int i = 0; i < mActivityModel.chestList.Count; ++i)
        {
            var vo = mActivityModel.chestList[i];
            count += vo.num;
            ChestItem item = null;
            if (chestDic.ContainsKey(vo.id))
            {
                item = chestDic[vo.id];
            }
            else 
            {
                var go = Common.res.AddChildLocal(m_list_grid.gameObject, "UI/Activity/ChestItem");
                item = go.GetComponent<ChestItem>();
            }
            item.vo = vo;
            chestDic[vo.id] = item;
            // Assignment replaces any earlier handler, so repeated refreshes do not stack
            // listeners; both buttons lead to the same handler.
            UIEventListener.Get(item.m_btn_get).onClick = onGetClcik;
            UIEventListener.Get(item.m_btn_buy).onClick = onGetClcik;
        }
        m_list_grid.repositionNow = true;
    }


    private void onGetClcik(GameObject go)
    {
        if (isGeting) return;
        // Relies on both buttons being direct children of the ChestItem object.
        mvo = go.transform.parent.GetComponent<ChestItem>().vo;
        if (mvo != null)
        {
            // Only an unowned type 1 chest goes through the balance check and confirmation. For
            // example, type 1 with num 0 and price 50 against rmb 30 stops at the tip below. Every
            // other case, including opening owned chests, sends the request at once.
            if (mvo.local.type == 1 && mvo.num <= 0)
            {
                if(mInfoModel.selfRoleVO.rmb < mvo.local.price)
                {
                    Common.ui.ShowTips("UI/Common/ShowInfoTip", Lang.Get("rmb_less_tip"));
                    return;
                }
                //宝箱特效隐藏
                Common.facade.SendNotification("mv_chest_hide_change", true);
                Alert.ShowAlert(callRoleRmb, Lang.Get("m_buy_chest_tip", mvo.local.price));
            }
            else 
            {
                mActivityModel.DoBuyMagicBoxAsk(mvo.id);
                isGeting = true;
            }
        }
    }

    private void callRoleRmb(int isOk)
    {
        if (isOk == 1)
        {
            mActivityModel.DoBuyMagicBoxAsk(mvo.id);
            isGeting = true;
        }
        // Sent whether or not the player confirmed, so effects hidden before the alert come back
        // either way.
        Common.facade.SendNotification("mv_chest_hide_change", false);
    }
}
