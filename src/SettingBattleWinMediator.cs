/*
 * Settings pop-up for battle options. Each button flips a 0/1 flag or a bool, and the matching
 * open/close indicator pair is then redrawn. Most flags live on Common and are saved to
 * PlayerPrefs. Voice is the exception: the click only asks BattleModel to change it, and the
 * indicator updates when the mv_voice_flag_back_succ notification arrives. OnShow redraws all
 * seven indicators from the current values.
 */
using UnityEngine;
using System;
using System.Collections;
using System.Collections.Generic;
using Game.FrameWork.Interfaces;

public class SettingBattleWinMediator : GWindow, INoticeResponder {
    #region UI Variables
    public GameObject m_btn_close;
    public GameObject m_go_circle_open;
    public GameObject m_go_circle_close;
    public GameObject m_go_b_open;
    public GameObject m_go_b_close;
    public GameObject m_btn_battle;
    public GameObject m_btn_circle;
    public GameObject m_btn_invit;
    public GameObject m_go_invit_open;
    public GameObject m_go_invit_close;
    public GameObject m_go_tail_open;
    public GameObject m_go_tail_close;
    public GameObject m_btn_tail;
    public GameObject m_go_stop_open;
    public GameObject m_go_stop_close;
    public GameObject m_btn_stop;
    public GameObject m_go_voice_open;
    public GameObject m_go_voice_close;
    public GameObject m_btn_voice;
    public GameObject m_go_split_open;
    public GameObject m_go_split_close;
    public GameObject m_btn_split;

    #endregion

    private BattleModel mBattleModel;

    /// <summary>
    /// Only the voice reply is listened for, because voice is the one setting changed through the
    /// model and not locally.
    /// </summary>
    IList<string> _noticeList = new string[] { "mv_voice_flag_back_succ",
    };

    #region Functons
    private void Awake() {
        mBattleModel = Common.facade.RetrieveModel("BattleModel") as BattleModel;
        UIEventListener.Get(m_btn_close).onClick = onCloseClick;
        UIEventListener.Get(m_btn_circle).onClick = onCircleClick;
        UIEventListener.Get(m_btn_battle).onClick = onBattleClick;
        UIEventListener.Get(m_btn_invit).onClick = onInvitClick;
        UIEventListener.Get(m_btn_tail).onClick = onTailClick;
        UIEventListener.Get(m_btn_stop).onClick = onStopClick;
        UIEventListener.Get(m_btn_voice).onClick = onSetVoiceClick;
        UIEventListener.Get(m_btn_split).onClick = onSetSplitClick;
    }

    private void onSetSplitClick(GameObject go) {
        // This else-if pattern recurs in every toggle: only 0 and 1 are flipped. Any other stored
        // value is left as is, yet is saved and shown as closed.
        if (Common.isOpenBattleSplit == 1) {
            Common.isOpenBattleSplit = 0;
        } else if (Common.isOpenBattleSplit == 0) {
            Common.isOpenBattleSplit = 1;
        }
        // The new value is saved immediately under its own PlayerPrefs key, so it persists even if
        // the window is closed some other way.
        PlayerPrefs.SetInt("battleSplit", Common.isOpenBattleSplit);
        setSplitBtn();
    }

    private void setSplitBtn() {
        bool isopen = Common.isOpenBattleSplit == 1 ? true : false;
        m_go_split_open.SetActive(isopen);
        m_go_split_close.SetActive(!isopen);
    }

    public IList<string> NotificationList() {
        return _noticeList;
    }

    public void NotifyHandler(INotification note) {
        switch (note.Type) {
            case "mv_voice_flag_back_succ":
                // Common.voiceFlag is expected to hold the new value by the time this reply
                // arrives, since nothing here writes it.
                setVoiceBtn();
                break;
        }
    }

    private void setVoiceBtn() {
        bool isopen = Common.voiceFlag == 1 ? true : false;
        m_go_voice_open.SetActive(isopen);
        m_go_voice_close.SetActive(!isopen);
    }

    private void onSetVoiceClick(GameObject go) {
        // Common.voiceFlag is not changed here. The request goes to BattleModel, and setVoiceBtn
        // waits for the reply notification.
        if (Common.voiceFlag == 1) {
            mBattleModel.doSetVoiceFlag(0);
        } else {
            mBattleModel.doSetVoiceFlag(1);
        }
    }

    private void onStopClick(GameObject go) {
        if (Common.isOpenBattleStop == 1) {
            Common.isOpenBattleStop = 0;
        } else if (Common.isOpenBattleStop == 0) {
            Common.isOpenBattleStop = 1;
        }
        PlayerPrefs.SetInt("battleStop", Common.isOpenBattleStop);
        setStopBtn();
    }

    private void setStopBtn() {
        bool isopen = Common.isOpenBattleStop == 1 ? true : false;
        m_go_stop_open.SetActive(isopen);
        m_go_stop_close.SetActive(!isopen);
    }

    private void onTailClick(GameObject go) {
        if (Common.isShowBattleTail == 1) {
            Common.isShowBattleTail = 0;
        } else if (Common.isShowBattleTail == 0) {
            Common.isShowBattleTail = 1;
        }
        PlayerPrefs.SetInt("battleTail", Common.isShowBattleTail);
        setTailBtn();
        // Tells other listeners that the tail setting changed, so they can react without polling
        // Common.
        Common.facade.SendNotification("vv_tail_change_succ");
    }

    private void setTailBtn() {
        bool isopen = Common.isShowBattleTail == 1 ? true : false;
        m_go_tail_close.SetActive(!isopen);
        m_go_tail_open.SetActive(isopen);
    }

    private void onInvitClick(GameObject go) {
        if (Common.isShowInvitInBattle == 1) {
            Common.isShowInvitInBattle = 0;
        } else if (Common.isShowInvitInBattle == 0) {
            Common.isShowInvitInBattle = 1;
        }
        PlayerPrefs.SetInt("showInvit", Common.isShowInvitInBattle);
        setInvitBtn();
    }

    private void onCloseClick(GameObject go) {
        Common.ui.ClosePopUpWinByName(winName);
    }

    private void onBattleClick(GameObject go) {
        // The music toggle flips a bool on the audio service. Unlike the other toggles, it writes
        // nothing to PlayerPrefs here.
        Common.audio.isPlayBattleBGM = !Common.audio.isPlayBattleBGM;
        setBattleBtn();
    }

    private void setBattleBtn() {
        m_go_b_close.SetActive(!Common.audio.isPlayBattleBGM);
        m_go_b_open.SetActive(Common.audio.isPlayBattleBGM);
    }

    private void onCircleClick(GameObject go) {
        if (Common.isShowBattleCircle == 1) {
            Common.isShowBattleCircle = 0;
        } else if (Common.isShowBattleCircle == 0) {
            Common.isShowBattleCircle = 1;
        }
        PlayerPrefs.SetInt("battleCircle", Common.isShowBattleCircle);
        setCircleBtn();
        // Same pattern as the tail toggle: other listeners learn that the circle setting changed.
        Common.facade.SendNotification("vv_circle_change_succ");
    }

    private void setCircleBtn() {
        bool isopen = Common.isShowBattleCircle == 1 ? true : false;
        m_go_circle_close.SetActive(!isopen);
        m_go_circle_open.SetActive(isopen);
    }

    private void setInvitBtn() {
        bool isopen = Common.isShowInvitInBattle == 1 ? true : false;
        m_go_invit_close.SetActive(!isopen);
        m_go_invit_open.SetActive(isopen);
    }

    /// <summary>
    /// OnShow takes no state from data. It syncs every indicator with the current global flags, so
    /// the window reflects changes made elsewhere.
    /// </summary>
    public override void OnShow(object data) {
        setBattleBtn();
        setCircleBtn();
        setInvitBtn();
        setTailBtn();
        setStopBtn();
        setVoiceBtn();
        setSplitBtn();
    }

    #endregion
}
