/*
 * Runs the nickname step of role creation. Each time the window is shown it records the time and
 * asks InfoModel for a random nickname. The "mv_get_nickname_succ" notice writes the reply into
 * the input field. The refresh button asks for another nickname, and the login button sends the
 * create-role request with whatever is in the field.
 */
using UnityEngine;
using System.Collections;
using Game.FrameWork.Interfaces;
using System.Collections.Generic;
using System;

public class LoginWinMediator : GWindow, INoticeResponder
{
    public UIInput m_input_nick;
    public GameObject m_btn_ref;
    public GameObject m_btn_login;
    public GameObject m_btn_login_acc;

    private InfoModel mInfoModel;

    private float waitTick = 0;

    private IList<string> _noticeList = new[]{
        "mv_get_nickname_succ"
    };

    void Awake()
    {
        mInfoModel = Common.facade.RetrieveModel("InfoModel") as InfoModel;
        UIEventListener.Get(m_btn_login).onClick = onLoginClick;
        UIEventListener.Get(m_btn_ref).onClick = onRefClick;
        UIEventListener.Get(m_btn_login_acc).onClick = onLoginAccClick;
    }

    private void onLoginAccClick(GameObject go)
    {
        Common.ui.OpenPopUpWindow("UI/Info/ChangeAccIdPop");
    }

    private void onRefClick(GameObject go)
    {
        setNick();
    }

    /// <summary>
    /// 随机设置一个昵称
    /// </summary>
    private void setNick()
    {
        mInfoModel.DoGetNicknameAsk();
    }

    private void onLoginClick(GameObject go)
    {
        // Only an exactly empty field is refused; a nickname of spaces still goes through.
        if (m_input_nick.value == string.Empty)
        {
            Common.ui.ShowTips("UI/Common/ShowInfoTip", Lang.Get("nick_none_tip"));
            return;
        }
        // Clicks within one second of OnShow are ignored. For example, if the window is shown at
        // uptime 10.0 s, a click at 10.8 s does nothing and a click at 11.2 s sends the request.
        if (Time.realtimeSinceStartup - waitTick > 1)
        {
            mInfoModel.DoCreateRoleAsk(string.Empty, string.Empty, m_input_nick.value, 0, Common.devId,string.Empty);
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
            case "mv_get_nickname_succ":
                onGetNickNameSucc(note.Body as string);
                break;
        }
    }

    private void onGetNickNameSucc(string nick)
    {
        m_input_nick.value = nick;
        // In battle-test mode the role is created as soon as a nickname arrives, with no login
        // click.
        if (Common.res.isBattleTest)
        {
            mInfoModel.DoCreateRoleAsk(string.Empty, string.Empty, m_input_nick.value, 0, Common.devId,string.Empty);
        }
    }

    #endregion

    public override void OnShow(object data = null)
    {
        waitTick = Time.realtimeSinceStartup;
        setNick();
    }

    public override void OnHide()
    {
        // Once reset to 0, the one-second check passes whenever uptime exceeds one second.
        waitTick = 0;
    }
}
