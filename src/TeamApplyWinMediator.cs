/*
 * Runs the team application list window. OnShow asks TeamModel for applications, and the reply
 * notice triggers updateList, which rebuilds the looper rows and wires each row's accept, refuse
 * and body clicks. Answering marks the application handled and sends the result, and the result
 * notice makes every row refresh its buttons. A team-info change notice with result 0 closes all
 * popups and switches to the team window.
 */
using UnityEngine;
using System.Collections;
using Game.FrameWork.Interfaces;
using System.Collections.Generic;
using System;

public class TeamApplyWinMediator : GWindow, INoticeResponder
{
    public GameObject m_btn_back;
    public UIScrollViewLooper m_looper;

    private IList<string> _noticeList = new string[]
    {
        "mv_get_apply_list_succ",
        "mv_invite_result_succ",
        "mv_team_info_change"
    };

    private TeamModel mTeamModel;

    public TeamApplyWinMediator()
    {
    }

    private void Awake()
    {
        mTeamModel = Common.facade.RetrieveModel("TeamModel") as TeamModel;
        UIEventListener.Get(m_btn_back).onClick = onBackClick;
    }

    private void onBackClick(GameObject go)
    {
        Common.ui.WinBack();
    }

    public IList<string> NotificationList()
    {
        return _noticeList;
    }

    public void NotifyHandler(Game.FrameWork.Interfaces.INotification note)
    {
        switch (note.Type)
        {
            case "mv_get_apply_list_succ":
                onApplyListSucc();
                break;
            case "mv_invite_result_succ":
                onInviteResultSucc();
                break;
            case "mv_team_info_change":
                // The body of this notice is cast straight to int, so the sender must supply an
                // integer result.
                onSelfTeamInfoChangeSucc((int)note.Body);
                break;

        }
    }

    private void onSelfTeamInfoChangeSucc(int result)
    {
        if(result == 0)
        {
            Common.ui.CloseAllPopUpWin();
            Common.ui.SwitchWin("UI/Team/TeamWin");
        }
    }

    private void onInviteResultSucc()
    {
        // Only the button state is refreshed; each row reads the isHandle flag set in the click
        // handlers below.
        for(int i = 0; i < m_looper.elementsList.Count; ++i)
        {
            TeamApplyItem item = m_looper.elementsList[i].GetComponent<TeamApplyItem>();
            item.updateHandle();
        }
    }

    private void onApplyListSucc()
    {
        updateList();
    }

    public override void OnShow(object data = null)
    {
        ClientSocketState.msgNewState = 1;
        // The list arrives asynchronously, and rows are built only when mv_get_apply_list_succ
        // comes back.
        mTeamModel.DoGetApplyListAsk();
    }

    public override void OnHide()
    {
        m_looper.Clear();
    }

    private void updateList()
    {
        // Clearing first drops rows from any earlier reply, so a repeated notice does not
        // duplicate applicants.
        m_looper.Clear();
        m_looper.elementPrefabName = "UI/Team/TeamApplyItem";
        for (int i = 0; i < mTeamModel.applyInfoList.Count; ++i)
        {
            ApplyInfoVO vo = mTeamModel.applyInfoList[i];
            m_looper.AddElementVO(vo);
        }
        m_looper.m_element_grid.playAnimNum = 8;
        m_looper.m_element_grid.needPlayAnim = true;
        m_looper.StartLoop();
        // Handlers are attached after StartLoop, once the looper has created the row objects in
        // elementsList.
        for (int i = 0; i < m_looper.elementsList.Count; ++i)
        {
            TeamApplyItem item = m_looper.elementsList[i].GetComponent<TeamApplyItem>();
            UIEventListener.Get(item.m_btn_ok).onClick = onApplyOkClick;
            UIEventListener.Get(item.m_btn_refuse).onClick = onApplyRefuseClick;
            UIEventListener.Get(item.gameObject).onClick = onRoleInfoClick;
        }
    }
    private void onRoleInfoClick(GameObject go)
    {
        ApplyInfoVO vo = go.GetComponent<TeamApplyItem>().vo as ApplyInfoVO;
        if (vo != null)
        {
            Hashtable ht = new Hashtable();
            ht["roleId"] = vo.roleId;
            Common.ui.OpenPopUpWindow("UI/Social/SocialUIWin", ht);
        }
    }

    private void onApplyRefuseClick(GameObject go)
    {
        // The button is a direct child of the row, so its parent carries the TeamApplyItem that
        // holds the application.
        ApplyInfoVO vo = go.transform.parent.GetComponent<TeamApplyItem>().vo as ApplyInfoVO;
        if (vo != null)
        {
            // The application is marked handled before the request, so the following result notice
            // hides this row's buttons; 0 sends a refusal, while the accept handler sends 1.
            vo.isHandle = true;
            mTeamModel.DoInviteResultAsk(vo.roleId, 0);
        }
    }

    private void onApplyOkClick(GameObject go)
    {
        ApplyInfoVO vo = go.transform.parent.GetComponent<TeamApplyItem>().vo as ApplyInfoVO;
        if (vo != null)
        {
            vo.isHandle = true;
            mTeamModel.DoInviteResultAsk(vo.roleId, 1);
        }
    }
}
