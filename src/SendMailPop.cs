/*
 * Feedback popup that sends a message to the GM through MailModel, with a limited number of sends.
 * On show it clears the input, enables or disables the send button based on remaining sends, and
 * shows the used count. Sending needs a non-empty message and at least one send left. It then asks
 * for confirmation, and only on confirm calls DoSendFeedbackAsk. The success notice clears the
 * input, shows a tip and closes the popup.
 */
using UnityEngine;
using Game.FrameWork.Interfaces;
using System.Collections.Generic;

public class SendMailPop : GWindow, INoticeResponder
{
    public UIInput m_input_msg;
    public GameObject m_btn_close;
    public GameObject m_btn_send;
    public GameObject m_btn_copyqq;
    public UILabel m_txt_tip;

    private MailModel mMailModel;

    private IList<string> _noticeList = new[]{
        "mv_send_feed_back_succ"
    };

    void Awake()
    {
        mMailModel = Common.facade.RetrieveModel("MailModel") as MailModel;
        UIEventListener.Get(m_btn_send).onClick = onSendClick;
        UIEventListener.Get(m_btn_close).onClick = onCloseClick;
        UIEventListener.Get(m_btn_copyqq).onClick = onCopyClick;
    }

    private void onCopyClick(UnityEngine.GameObject go)
    {
        // Passes a fixed string to MyTools.copyTextTo and confirms with a tip.
        MyTools.copyTextTo("100000001");
        Common.ui.ShowTips("UI/Common/ShowInfoTip", Lang.Get("copy_qq_succ_tip"));
    }

    private void onCloseClick(UnityEngine.GameObject go)
    {
        Common.ui.ClosePopUpWinByName(winName);
    }

    private void onSendClick(UnityEngine.GameObject go)
    {
        string str = m_input_msg.value;
        if (str == string.Empty)
        {
            Common.ui.ShowTips("UI/Common/ShowInfoTip", Lang.Get("m_send_msg_none"));
            return;
        }
        // This check repeats the button state from OnShow, so the count is rechecked at click
        // time.
        if (mMailModel.curLeftYJFKNum <= 0)
        {
            Common.ui.ShowTips("UI/Common/ShowInfoTip", Lang.Get("m_yjfk_full_tip"));
            return;
        }
        // The message is sent from callSend, only after the user answers the alert.
        Alert.ShowAlert(callSend, Lang.Get("m_send_to_gm_alert_tip"), false, false);
    }

    private void callSend(int isOk)
    {
        // The input is read again at callback time, so any edits made while the alert was open are
        // what gets sent.
        string str = m_input_msg.value;
        if (isOk == 1)
        {
            mMailModel.DoSendFeedbackAsk(str);
        }
    }

    #region 响应

    public IList<string> NotificationList()
    {
        return _noticeList;
    }

    public void NotifyHandler(INotification note)
    {
        switch (note.Type)
        {
            case "mv_send_feed_back_succ":
                onSendFeedBack();
                break;
        }
    }
    private void onSendFeedBack()
    {
        m_input_msg.value = string.Empty;
        Common.ui.ShowTips("UI/Common/ShowInfoTip", Lang.Get("m_send_mail_to_gm_tip"));
        Common.ui.ClosePopUpWinByName(winName);
    }

    #endregion

    public override void OnShow(object data = null)
    {
        m_input_msg.value = string.Empty;
        if (mMailModel.curLeftYJFKNum > 0)
        {
            m_btn_send.GetComponent<UIButton>().isEnabled = true;
        }
        else
        {
            m_btn_send.GetComponent<UIButton>().isEnabled = false;
        }
        // The used count is the maximum minus what is left. For example, with a maximum of 3 and 1
        // left, the tip receives (3, 2, 3).
        int currentNum = mMailModel.maxYJFKNum - mMailModel.curLeftYJFKNum;
        m_txt_tip.text = Lang.Get("m_send_to_gm_num_tip", mMailModel.maxYJFKNum,currentNum, mMailModel.maxYJFKNum);
    }

    public override void OnHide()
    {
        m_input_msg.value = string.Empty;
    }
}
