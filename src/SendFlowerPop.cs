/*
 * Popup for sending flowers to the selected role. The add and minus buttons move choosenum within
 * the player's flower count. The send button either offers to buy flowers or asks the model to
 * send. While the popup is shown it is registered as a responder. A send success re-requests the
 * target's info and resets the count. The info reply then either floats a "+N" label before
 * updating the like count, or updates it directly.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using Game.FrameWork.Interfaces;

public class SendFlowerPop : GWindow, INoticeResponder
{
    public UILabel m_txt_curnum;

    public UILabel m_txt_sendnum;

    public GameObject m_btn_add;

    public GameObject m_btn_minus;

    public GameObject m_btn_send;

    /// <summary>
    /// setSelectNum starts this at 1, or at 0 when the player has no flowers. The minus button
    /// stops at 1, and the add button stops at flowernum.
    /// </summary>
    private int choosenum=0;

    public UILabel m_txt_title;

    public UILabel m_txt_flynum;

    private InfoModel mInfoModel;

    // 点击发送增加的数量
    private int flynum;
    /// <summary>
    /// Tells onRoleInfoRef that the next role-info reply follows a send, so it plays the float
    /// animation instead of only refreshing the count.
    /// </summary>
    private bool isSendFlower = false;
    void Awake()
    {
        mInfoModel = Common.facade.RetrieveModel("InfoModel") as InfoModel;

        UIEventListener.Get(m_btn_add).onClick = this.onAddClick;
        UIEventListener.Get(m_btn_minus).onClick = this.onMinusClick;
        UIEventListener.Get(m_btn_send).onClick = this.onSendClick;

    }

    void onSendClick(GameObject go)
    { 
        flynum = 0;
        isSendFlower = false;
        // With nothing chosen, the buy prompt appears only when the player owns zero flowers.
        // Otherwise the click does nothing.
        if (choosenum <= 0)
        { 
            if(mInfoModel.selfRoleVO.flowernum == 0)
            {
                Alert.ShowAlert(this.callBuyFlower, Lang.Get("flower_less_tip"), false, false);
            }
            return;
        }
        // A count above the owned amount, for example 3 chosen with 2 owned, opens the buy prompt
        // instead of sending.
        if (choosenum > mInfoModel.selfRoleVO.flowernum)
        {
            Alert.ShowAlert(this.callBuyFlower, Lang.Get("flower_less_tip"), false, false);
            return;
        }
        // Sends only to a positive role id that is not the player's own. Three flowers set flynum
        // to 30, which later shows as "+30".
        if (mInfoModel.roleInfoVOSelect.roleId > 0 && mInfoModel.roleInfoVOSelect.roleId != mInfoModel.selfRoleVO.roleId)
        {
            mInfoModel.DoSendFlowerAsk(mInfoModel.roleInfoVOSelect.roleId, choosenum);
            // 更改获得花数量
            flynum = choosenum * 10;
            isSendFlower = true;
        }
    }

    void callBuyFlower(int isOk)
    {
        // An isOk of 1 means the player confirmed. The store opens on the dj tab, and the chat,
        // social and flower windows are closed.
        if (isOk == 1)
        {
            //通知购买
            Common.ui.SwitchWin("UI/Store/StoreUIWin", EStoreType.dj,true,false);
            Common.facade.SendNotification("vv_hide_chat_win");
            Common.ui.ClosePopUpWinByName("UI/Social/SocialUIWin");
            Common.ui.ClosePopUpWinByName("UI/Social/FlowerPop");
        }
    }

    void onMinusClick(GameObject go)
    {
        if (choosenum > 1)
        {
            choosenum--;
            updateInfo();
        }
    }

    void onAddClick(GameObject go)
    {
        if (choosenum < mInfoModel.selfRoleVO.flowernum)
        {
            choosenum++;
            updateInfo();
        }
    }

    void updateInfo()
    {
        // Shows the chosen amount against the amount owned, for example "2/5".
        m_txt_sendnum.text = choosenum+"/"+mInfoModel.selfRoleVO.flowernum;
    }

    private IList<string> _noticeList = new string[] {
        "mv_send_flower_succ",
        "mv_get_other_role_succ"
    };

    public IList<string> NotificationList()
    {
        return _noticeList;
    }

    public void NotifyHandler(INotification note)
    {
        switch (note.Type)
        {
            case "mv_send_flower_succ":
                onSendFlowerSucc();
                break;
            case "mv_get_other_role_succ":
                onRoleInfoRef();
                break;
        }        
    }
    /// <summary>
    /// Runs on every role-info reply while the popup is shown, including replies not caused by a
    /// send.
    /// </summary>
    private void onRoleInfoRef()
    {
        if (isSendFlower)
        {
            m_txt_flynum.text = "+" + flynum;
            TweenPosition tw1 = TweenPosition.Begin(this.m_txt_flynum.gameObject, 0.3f, new Vector3(278f, -20f, 0f));
            tw1.from = new Vector3(278f, -45f, 0f);
            tw1.callWhenFinished = "flyOver";
            tw1.eventReceiver = this.gameObject;
            // flynum is cleared when the tween starts. The like count is refreshed in flyOver once
            // the label reaches its end point.
            flynum = 0;
        }
        else
        {
            //  获得点赞数量
            m_txt_curnum.text = mInfoModel.roleInfoVOSelect.zannum.ToString();
        }
    }

    void flyOver()
    {
        m_txt_flynum.text = string.Empty;
        // Moves the label back to its start point, so the next send animates from the same place.
        m_txt_flynum.transform.localPosition = new Vector3(278f, -45f, 0f);
        if (m_txt_curnum != null)
        {
            m_txt_curnum.text = mInfoModel.roleInfoVOSelect.zannum.ToString();
        }

    }

    void onSendFlowerSucc()
    {
        // Re-requests the target's info. Its reply drives onRoleInfoRef while isSendFlower is
        // still true from the send.
        mInfoModel.DoGetOtherRoleAsk(mInfoModel.roleInfoVOSelect.roleId);
        Common.ui.ShowTips("UI/Common/ShowInfoTip", Lang.Get("m_flower_send_succ"));
        // The count is reset from the current flowernum, so a player left with no flowers drops to
        // 0.
        setSelectNum();
        updateInfo();
    }
    public override void OnShow(object data = null)
    {
        // Registration happens on show and removal in OnHide, so replies are handled only while
        // the popup is visible.
        Common.facade.RegisterResponder(this);

        m_txt_flynum.text = string.Empty;
        m_txt_flynum.transform.localPosition = new Vector3(278f, -45f, 0f);

        setSelectNum();
        updateInfo();
        m_txt_curnum.text = mInfoModel.roleInfoVOSelect.zannum.ToString();

        isSendFlower = false;

        string other = string.Empty;
        string name = MyTools.initMsg(mInfoModel.roleInfoVOSelect.nick);
        if (mInfoModel.roleInfoVOSelect != null)
        {
            // Wraps the name in NGUI color markup for the title text.
            other = "[0087B7]"+name+"[-]";
        }

        m_txt_title.text = Lang.Get("m_flower_send_tip",other);
    }

    void setSelectNum()
    {
        if (mInfoModel.selfRoleVO.flowernum > 0)
        {
            choosenum = 1;
        }
        else
        {
            choosenum = 0;
        }
    }

    public override void OnHide()
    {
        Common.facade.RemoveResponder(this);

        // Resetting here means a reopened popup does not keep a pending float animation or an old
        // count.
        choosenum = 0;
        isSendFlower = false;
    }

}
