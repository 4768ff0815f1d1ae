/*
 * Shows queued team invitations one at a time as a pop-up that slides in and out. OK or refuse
 * sends the answer for the current invite through BattleModel. Only one answer can be pending at a
 * time, and the reply notifications decide the next step. Accepting from inside the battle window
 * first reconnects to the login server and switches to the main UI. The actual accept is sent only
 * after the vv_info_get_wait_invit notification arrives.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using System;
using Game.FrameWork.Interfaces;

public class InvitationPop : GWindow, INoticeResponder {
    /// <summary>
    /// Answer last sent: 1 accept, 0 refuse, -1 none. Only a successful reply to an accept clears
    /// the queue and slides the pop out.
    /// </summary>
    private int laststate = -1;
    /// <summary>
    /// True while no answer is awaiting a reply. handleMsg ignores clicks while false, and the succ
    /// or fall notification sets it back.
    /// </summary>
    private bool isback = true;
    public UILabel m_txt_title;
    public GameObject m_btn_refuse;
    public GameObject m_btn_ok;

    private BattleModel mBattleModel;
    private InfoModel mInfoModel;

    /// <summary>
    /// Set when OK is pressed inside the battle window, so the accept is held until
    /// vv_info_get_wait_invit arrives.
    /// </summary>
    private bool needWait = false;
    private void Awake() {
        mBattleModel = Common.facade.RetrieveModel("BattleModel") as BattleModel;
        mInfoModel = Common.facade.RetrieveModel("InfoModel") as InfoModel;
        UIEventListener.Get(m_btn_ok).onClick = onOkClick;
        UIEventListener.Get(m_btn_refuse).onClick = onrefuseClick;
    }

    private void onrefuseClick(GameObject go) {
        needWait = false;
        // Refusing moves straight on to the next queued invite, or slides the pop out when the
        // queue is empty.
        handleMsg(0);
        checkList();
    }

    private void onOkClick(GameObject go) {
        needWait = false;
        if (Common.isInBattleWin) {
            // The accept is deferred: handleMsg(1) runs later from onroleInfosucc, after the
            // reconnect reports back.
            needWait = true;
            mInfoModel.DoLinkLoginServer();
            Common.ui.SwitchWin("UI/Main/MainUIWin", null, true, false);
        } else {
            handleMsg(1);
        }
    }

    private void handleMsg(int state) {
        if (!isback) {
            return;
        }
        isback = false;
        // mvo is the invite last dequeued by checkList.
        mBattleModel.DoAcceptGroupAsk(mvo.teamId, state);
        laststate = state;
    }

    public IList<string> NotificationList() {
        return _noticeList;
    }

    public void NotifyHandler(INotification note) {
        switch (note.Type) {
            case "mv_accept_group_succ":
                onGroupSucc((int)note.Body);
                break;
            case "mv_accept_group_fall":
                isback = true;
                showOutPos();
                break;
            case "vv_info_get_wait_invit":
                onroleInfosucc();
                break;
        }
    }

    private void onroleInfosucc() {
        if (needWait) {
            handleMsg(1);
            needWait = false;
        }
    }

    IList<string> _noticeList = new string[] { "mv_accept_group_succ",
        "mv_accept_group_fall" ,
        "vv_info_get_wait_invit"
    };

    private void onGroupSucc(int isstartbattle) {
        isback = true;
        if (laststate == 1) {
            mBattleModel.beInvitedList.Clear();
            // A body of 0 opens the main UI on the tz panel before sliding out; any other value
            // only slides out.
            if (isstartbattle == 0) {
                string tempWinName = "UI/Main/MainUIWin";
                Common.ui.SwitchWin(tempWinName, EPanelType.tz, true, true);
            }
            showOutPos();
        }
        laststate = -1;
    }

    public override void OnShow(object data = null) {
        checkList();
        showInPos();
    }

    /// <summary>
    /// Resets every flag and drops any remaining invites, so the next OnShow starts from a clean
    /// queue.
    /// </summary>
    public override void OnHide() {
        mvo = null;
        laststate = -1;
        isback = true;
        needWait = false;
        mBattleModel.beInvitedList.Clear();
    }

    InviteVO mvo;
    private void checkList() {
        if (mBattleModel.beInvitedList.Count <= 0) {
            showOutPos();
            return;
        }
        mvo = mBattleModel.beInvitedList.Dequeue();
        m_txt_title.text = Lang.Get("role_add_team_tip", mvo.nick);
    }
    private void showInPos() {
        TweenPosition tp = TweenPosition.Begin(this.gameObject, 0.1f, vecIn);
        tp.from = vecOut;
    }

    private void outFinished() {
        Common.ui.ClosePopUpWinByName("UI/Battle/InvitationPop");
    }

    private Vector3 vecIn = new Vector3(0, 0, 0);
    private Vector3 vecOut = new Vector3(280, 0, 0);
    private void showOutPos() {
        TweenPosition tp = TweenPosition.Begin(this.gameObject, 0.1f, vecOut);
        tp.from = vecIn;
        // outFinished is invoked by name on this object once the slide ends, and it closes the
        // pop-up.
        tp.callWhenFinished = "outFinished";
        tp.eventReceiver = this.gameObject;
    }
}
