/*
 * Personal mailbox window with two tabs, mail and votes, that share one scroll list. OnShow picks
 * the tab, builds the tab buttons and calls getRank. getRank clears the list and asks MailModel
 * for mails or votes. The matching notices rebuild the rows from the model's lists. Deletion is a
 * two-click mode: the first click shows the checkboxes, and the second deletes the ticked mails or
 * leaves the mode if none are ticked. mailSelectIds, mailDic and the two delete flags carry that
 * state between notices.
 */
using UnityEngine;
using System.Collections;
using Game.FrameWork.Interfaces;
using System.Collections.Generic;
using System;

// 个人信箱
public class MailWinMediator : GWindow, INoticeResponder
{
    public GameObject m_btn_back;
    public GameObject m_btn_del;
    public UILabel m_txt_del;
    public UILabel m_txt_num;

    public UIScrollView m_scroll_list;
    public UIGrid m_grid_list;

    public GameObject m_btn_yjfk;

    private MailModel mMailModel;

    /// <summary>
    /// Maps a mail id to its row. It is filled only by updateList, so on the vote tab it stays
    /// empty and the mail-only handlers find nothing.
    /// </summary>
    private Dictionary<long, MailItem> mailDic = new Dictionary<long, MailItem>();

    /// <summary>
    /// isShowDel means checkboxes are visible; isdeling blocks repeat delete requests until a
    /// success or failure notice arrives.
    /// </summary>
    private bool isShowDel = false;
    private bool isdeling = false;

    private IList<string> _noticeList = new[]{
        "mv_get_mail_list_succ",
        "mv_delete_mail_succ",
        "mv_delete_mail_fail",
        "mv_get_mail_info_succ",
        "mv_get_attachment_succ",
        "mv_get_vote_interface_succ",
        "mv_vote_result_succ",
        "gm_player_mail_update"
    };
    public GameObject m_go_mail;
    public GameObject m_go_vote;

    public UIGrid m_grid_tab;

    private EMailType selectTabDef = EMailType.mail;

    public GameObject m_msg_vote;

    void Awake()
    {
        mMailModel = Common.facade.RetrieveModel("MailModel") as MailModel;
        UIEventListener.Get(m_btn_back).onClick = onBackClick;
        UIEventListener.Get(m_btn_del).onClick = onDelClick;
        UIEventListener.Get(m_btn_yjfk).onClick = onYJFKClick;
    }

    private void onYJFKClick(GameObject go)
    {
        Common.ui.OpenPopUpWindow("UI/Mail/SendMailPop");
    }

    private void onDelClick(GameObject go)
    {
        // In delete mode with ticks, the request is sent and further clicks are ignored. In delete
        // mode with no ticks, the click cancels the mode. Outside delete mode, the click enters
        // it.
        if (isShowDel)
        {
            if (isdeling)
                return;
            if (mailSelectIds.Count > 0)
            {
                mMailModel.DoDeleteMailAsk(mailSelectIds);
                isdeling = true;
            }
            else
            {
                isShowDel = false;
                setBtn();
            }
        }
        else
        {
            isShowDel = true;
            setBtn();
        }
    }

    void onBackClick(GameObject go)
    {
        Common.ui.WinBack();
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
            case "mv_get_mail_list_succ":
                onGetMailListSucc();
                break;
            case "mv_delete_mail_succ":
                onDelClickSucc();
                break;
            case "mv_delete_mail_fail":
                onDelFail();
                break;
            case "mv_get_mail_info_succ":
                onGetMailInfoSucc(note.Body as MailInfoVO);
                break;
            case "mv_get_attachment_succ":
                ongetAttachmentsucc((long)note.Body);
                break;
            case "mv_get_vote_interface_succ":
                onVoteListSucc();
                break;
            case "mv_vote_result_succ":
                onVoteResultSucc();
                break;
            case "gm_player_mail_update"://邮件更新通知
                onVoteUpdate();
                break;
            default:
                break;
        }
    }

    private void onVoteUpdate()
    {
        // Any nonzero update counter shows the vote marker.
        bool isb = ClientSocketState.gm_player_vote_update == 0 ? false : true;
        m_msg_vote.SetActive(isb);
    }

    private void onVoteResultSucc()
    {
        // After voting, the vote list is fetched again so the item's voted state and sort position
        // refresh.
        ClientSocketState.playerVoteState = 1;
        mMailModel.DoGetVoteInterfaceAsk();
    }

    private void onVoteListSucc()
    {
        updateInfo();
    }

    private void updateInfo()
    {
        // The whole grid is rebuilt from voteList; no existing rows are reused.
        MyTools.DestroyChildren(m_grid_list.gameObject);
        m_scroll_list.ResetPos();
        mMailModel.voteList.Sort(sortVoteByIsVoted);
        for (int i = 0; i < mMailModel.voteList.Count; i++)
        {
            VoteVO vo = mMailModel.voteList[i];
            VoteItem item = (Common.res.AddChildLocal(m_grid_list.gameObject, "UI/Mail/VoteItem") as GameObject).GetComponent<VoteItem>();
            item.vo = vo;
            UIEventListener.Get(item.gameObject).onClick = onVoteItemClick;
        }
        m_grid_list.repositionNow = true;
    }
    /// <summary>
    ///1 已过期的 剩下的  1已投票的 *剩下的 排序
    /// </summary>
    public static int sortVoteByIsVoted(VoteVO a, VoteVO b)
    {
        /**1 已过期的  */
        if (a.isOver && !b.isOver)
        {
            return 1;
        }
        /**1 * 剩下的  */
        if (!a.isOver && b.isOver)
        {
            return -1;
        }
        /**2 已投票的  */
        if (a.isVoted && !b.isVoted)
        {
            return 1;
        }
        /**2 * 剩下的  */
        if (!a.isVoted && b.isVoted)
        {
            return -1;
        }
        /**3 id高的在前  */
        if (a.id > b.id)
        {
            return -1;
        }
        /**3 id低的在后  */
        if (a.id < b.id)
        {
            return 1;
        }
        return 0;
    }
    private void onVoteItemClick(GameObject go)
    {
        VoteVO vo = go.GetComponent<VoteItem>().vo;
        if (vo != null)
        {
            ClientSocketState.playerVoteState = 1;
            Common.ui.OpenPopUpWindow("UI/Mail/VoteInfoPop", vo);
        }
    }
    private void ongetAttachmentsucc(long lastid)
    {
        // Only a row still listed in mailDic has its isGet flag set. The success tip is shown
        // either way.
        if (mailDic.ContainsKey(lastid))
        {
            MailVO vo = mailDic[lastid].vo;
            vo.isGet = true;
            mailDic[lastid].vo = vo;
        }
        Common.ui.ShowTips("UI/Common/ShowInfoTip", Lang.Get("m_get_succ_tip"));
    }

    private void onGetMailInfoSucc(MailInfoVO mailinfovo)
    {
        // Marks the opened mail's state as 1 on its row, if that row is still present.
        if (mailDic.ContainsKey(mailinfovo.id))
        {
            MailVO vo = mailDic[mailinfovo.id].vo;
            vo.state = 1;
            mailDic[mailinfovo.id].vo = vo;
        }
    }

    private void onDelFail()
    {
        // Delete mode stays on, so the ticked mails can be sent again.
        isdeling = false;
    }


    private void onDelClickSucc()
    {
        // The list is rebuilt from the model, which drops the rows of deleted mails. mailSelectIds
        // and the remaining rows' ticks are cleared here.
        mailSelectIds.Clear();
        foreach (MailVO vo in mMailModel.mailList)
            vo.isDelSelect = false;
        updateList();
        isdeling = false;
        isShowDel = false;
        setBtn();
    }

    private void onGetMailListSucc()
    {
        updateList();
    }


    #endregion

    public override void OnShow(object data = null)
    {
        if (data != null)
        {
            // The tab passed in is kept in selectTabDef. With no data, the tab from the previous
            // show stays selected.
            selectTabDef = (EMailType)data;
        }
        onVoteUpdate();
        initTab();
        getRank();
    }

    private void initTab()
    {
        MyTools.DestroyChildren(m_grid_tab.gameObject);
        EMailType[] types = new EMailType[]{
            EMailType.mail,
            EMailType.vote,
        };
        for (int i = 0; i < types.Length; i++)
        {
            // Tab buttons are recreated on each show, and the one matching selectTabDef is marked
            // selected.
            MailTabItem item = (Common.res.AddChildLocal(m_grid_tab.gameObject, "UI/Mail/MailTabItem") as GameObject).GetComponent<MailTabItem>();
            item.mail_type = types[i];
            if (item.mail_type == selectTabDef)
            {
                item.setSelectTab();
            }
            UIEventListener.Get(item.gameObject).onClick = onTabClick;
        }
        m_grid_tab.repositionNow = true;
    }

    private void onTabClick(GameObject go)
    {
        MailTabItem item = go.GetComponent<MailTabItem>();
        // Clicking the tab that is already selected does not reload the list.
        if (item.mail_type != selectTabDef)
        {
            selectTabDef = item.mail_type;
            getRank();
        }
    }

    private void getRank()
    {
        // Both panels are hidden and the list and row map are emptied before the chosen tab
        // requests its data. This way no rows from the other tab remain while waiting for the
        // reply.
        m_go_mail.SetActive(false);
        m_go_vote.SetActive(false);
        MyTools.DestroyChildren(m_grid_list.gameObject);
        m_scroll_list.ResetPos();
        mailDic.Clear();
        switch (selectTabDef)
        {
            case EMailType.mail:
                m_go_mail.SetActive(true);
                // Opening the mail tab resets delete mode, because rows built later read isShowDel
                // when they are created.
                ClientSocketState.mailNewState = 1;
                isdeling = false;
                isShowDel = false;
                setBtn();
                mMailModel.DoGetMailListAsk();
                break;
            case EMailType.vote:
                m_go_vote.SetActive(true);
                ClientSocketState.playerVoteState = 1;
                mMailModel.DoGetVoteInterfaceAsk();
                break;
        }
    }

    public override void OnHide()
    {
        MyTools.DestroyChildren(m_grid_tab.gameObject);
        
        isdeling = false;
        isShowDel = false;
        mailDic.Clear();
        MyTools.DestroyChildren(m_grid_list.gameObject);
        m_scroll_list.ResetPos();
        // Ticked ids are dropped on hide; getRank alone does not clear them.
        mailSelectIds.Clear();
    }

    private void setBtn()
    {
        if (isShowDel)
        {
            m_txt_del.text = Lang.Get("m_del_sure_tip");
        }
        else
        {
            m_txt_del.text = Lang.Get("m_multi_del_tip");
        }
        // Only rows already in mailDic receive the new mode; rows built later take it from
        // isShowDel in updateList.
        updateShowDel(isShowDel);
    }

    private List<long> mailSelectIds = new List<long>();
    void updateList()
    {
        MyTools.DestroyChildren(m_grid_list.gameObject);
        m_scroll_list.ResetPos();
        mailDic.Clear();
        for (int i = 0; i < mMailModel.mailList.Count; i++)
        {
            MailVO vo = mMailModel.mailList[i];
            MailItem item = (Common.res.AddChildLocal(m_grid_list.gameObject, "UI/Mail/MailItem") as GameObject).GetComponent<MailItem>();
            // Set before vo, so each new row is created already in the current delete mode.
            item.isShowDel = isShowDel;
            item.vo = vo;
            UIEventListener.Get(item.gameObject).onClick = onItemClick;
            UIEventListener.Get(item.m_btn_select).onClick = onSelectClick;
            mailDic[vo.id] = item;
        }
        m_grid_list.repositionNow = true;
        // Shows the count against the mailbox capacity, for example "12/50".
        m_txt_num.text = mMailModel.mailList.Count + "/" + mMailModel.maxCount;
    }

    private void onSelectClick(GameObject go)
    {
        // The checkbox is a child of the row, so the MailItem is read from its parent.
        MailVO vo = go.transform.parent.GetComponent<MailItem>().vo;
        if (vo != null)
        {
            // Toggles the mail's tick and keeps mailSelectIds in step, adding the id on tick and
            // removing it on untick, so the list never holds duplicates.
            vo.isDelSelect = !vo.isDelSelect;
            if (vo.isDelSelect && !mailSelectIds.Contains((long)vo.id))
                mailSelectIds.Add((long)vo.id);
            if (!vo.isDelSelect && mailSelectIds.Contains((long)vo.id))
                mailSelectIds.Remove((long)vo.id);
            mailDic[vo.id].vo = vo;
        }
    }

    private void updateShowDel(bool isShowDel)
    {
        foreach (MailItem item in mailDic.Values)
        {
            item.isShowDel = isShowDel;
        }
    }

    private void onItemClick(GameObject go)
    {
        MailVO vo = go.GetComponent<MailItem>().vo;
        if (vo != null)
        {
            Common.ui.OpenPopUpWindow("UI/Mail/MailInfoPop", vo.id);
        }
    }
}
