/*
 * Pop-up for handing team leadership to another role. OnShow receives the target role id, the get
 * button requests a code, and the ok button sends the typed code together with that id. After the
 * code-sent notice, a 60-second cooldown disables the get button and Update refreshes the
 * countdown each frame until it ends. A successful transfer shows a tip and closes the pop-up.
 */
using Game.FrameWork.Interfaces;
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class TranfserCodePop : GWindow, INoticeResponder
{
    public GameObject m_btn_close;
    public GameObject m_btn_get;
    public GameObject m_btn_ok;
    public UIInput m_input_code;

    public UILabel m_txt_code_cool;

    private InfoModel mInfoModel;
    private TeamModel mTeamModel;
    private IList<string> _noticeList = new string[] { "mv_transfer_team_leader_succ", "mv_transfer_team_leader_code_succ" };

    /// <summary>
    /// Stays -1 until OnShow passes a long. onOkClick sends nothing while it is 0 or below, and
    /// OnHide resets it.
    /// </summary>
    private long roleId = -1;
    private float lastSendtime;
    /// <summary>
    /// Real time at which the code was sent, or 0 when no cooldown is running.
    /// </summary>
    private float cool_time_tick = 0;
    private int cool_time = 0;
    private bool isUpdateCool = false;

    private void Awake()
    {
        mInfoModel = Common.facade.RetrieveModel("InfoModel") as InfoModel;
        mTeamModel = Common.facade.RetrieveModel("TeamModel") as TeamModel;
        UIEventListener.Get(m_btn_close).onClick = onCloseClick;
        UIEventListener.Get(m_btn_get).onClick = onGetClick;
        UIEventListener.Get(m_btn_ok).onClick = onOkClick;
    }

    /// <summary>
    /// An empty code or a missing role id sends nothing.
    /// </summary>
    private void onOkClick(GameObject go)
    {
        string code = m_input_code.value;
        if (code == string.Empty)
        {
            return;
        }
        if (roleId <= 0)
        {
            return;
        }
        mTeamModel.DoTransferTeamLeaderAsk(roleId, code);
    }

    private void setCoolTime()
    {
        // Remaining seconds are 60 minus the real time elapsed, truncated to an int. A code sent
        // at 100.0 and checked at 112.7 gives 60 - 12.7 = 47.3, shown as 47. realtimeSinceStartup
        // keeps counting even when timeScale is 0.
        cool_time = (int)(60 - (Time.realtimeSinceStartup - cool_time_tick));
        if (cool_time > 0)
        {
            isUpdateCool = true;
            m_btn_get.GetComponent<UIButton>().isEnabled = false;
            m_txt_code_cool.text = MyTools.TimeFormat(cool_time);
        }
        else
        {
            cool_time_tick = 0;
            isUpdateCool = false;
            m_btn_get.GetComponent<UIButton>().isEnabled = true;
            m_txt_code_cool.text = Lang.Get("m_get_code_tip");
        }
    }

    /// <summary>
    /// While the cooldown runs, setCoolTime is recomputed every frame. setCoolTime already
    /// re-enables the button when the cooldown reaches 0, and the else branch applies the same
    /// reset.
    /// </summary>
    private void Update()
    {
        if (isUpdateCool)
        {
            if (cool_time > 0)
            {
                setCoolTime();
            }
            else
            {
                isUpdateCool = false;
                cool_time_tick = 0;
                m_btn_get.GetComponent<UIButton>().isEnabled = true;
                m_txt_code_cool.text = Lang.Get("m_get_code_tip");
            }
        }
    }

    private void onGetClick(GameObject go)
    {
        mTeamModel.DoGetTransferCodeAsk();
    }

    private void onCloseClick(GameObject go)
    {
        Common.ui.ClosePopUpWinByName(winName);
    }

    public IList<string> NotificationList()
    {
        return _noticeList;
    }

    public void NotifyHandler(Game.FrameWork.Interfaces.INotification note)
    {
        switch (note.Type)
        {
            case "mv_transfer_team_leader_succ":
                onTransferSucc();
                break;
            case "mv_transfer_team_leader_code_succ":
                onGetCodeSucc();
                break;
        }
    }

    private void onGetCodeSucc()
    {
        Common.ui.ShowTips("UI/Common/ShowInfoTip", Lang.Get("m_get_code_succ_tip"));
        // The cooldown starts when the server confirms the code was sent, not when the get button
        // is clicked.
        cool_time_tick = Time.realtimeSinceStartup;
        setCoolTime();
    }

    private void onTransferSucc()
    {
        Common.ui.ShowTips("UI/Common/ShowInfoTip", Lang.Get("transfer_leader_succ"));
        Common.ui.ClosePopUpWinByName(winName);
    }

    public override void OnShow(object data = null)
    {
        if (data != null)
        {
            // data is unboxed as long, so a boxed int here would throw InvalidCastException.
            roleId = (long)data;
        }
    }

    /// <summary>
    /// Only roleId is cleared. The cooldown fields are kept, so a countdown that is still running
    /// continues when the pop-up opens again.
    /// </summary>
    public override void OnHide()
    {
        roleId = -1;
    }
}
