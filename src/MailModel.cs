/*
 * Keeps the client's copy of the mail list, the vote list and the feedback counters, and exchanges
 * messages with the server for them. Each public Do...Ask method sends one request through
 * Common.gServer. The matching reply arrives as a facade notification, and NotifyHandler routes it
 * by type to a private on...Back handler. A handler changes state only when ErrorCode is 0, and
 * then announces the result with an mv_ notification for the views. The delete and attachment
 * replies rely on lastsendIds and lastmailId, which the Ask methods store, so those Ask calls must
 * come before their replies.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using Game.FrameWork.Interfaces;
using Game.FrameWork.Core;

public class MailModel : Model, INoticeResponder
{
    /// <summary>
    /// The new keyword hides an inherited member with the same name.
    /// </summary>
    public new const string NAME = "MailModel";
    private List<MailVO> mMailList = new List<MailVO>();
    private List<VoteVO> mVoteList = new List<VoteVO>();
    /// <summary>
    /// Filled from the mailState field of the mail list reply.
    /// </summary>
    private int mMaxCount;
    /// <summary>
    /// These are the limit and the remaining count for feedback sends. The mail list reply sets
    /// both, and each successful feedback send also updates the remaining count.
    /// </summary>
    private int mMaxYJFKNum;
    private int mCurLeftYJFKNum;
    /// <summary>
    /// These are the eight reply types this model answers, and NotifyHandler has a case for each
    /// one.
    /// </summary>
    IList<string> _noticeList = new string[]
    {
        "remote_notice_GetMailListBack",
        "remote_notice_GetMailInfoBack",
        "remote_notice_GetAttachmentBack",
        "remote_notice_DeleteMailBack",
        "remote_notice_SendFeedbackBack",
        "remote_notice_GetVoteInterfaceBack",
        "remote_notice_VoteResultBack",
        "remote_notice_GetVoteInfoBack",
    };

    public MailModel()
    {
        // Registering here makes the facade deliver the types from NotificationList to
        // NotifyHandler from construction on.
        Common.facade.RegisterResponder(this);
    }

    /// <summary>
    /// Returns the live list, so callers see later refreshes and deletions and can also change it.
    /// </summary>
    public List<MailVO> mailList
    {
        get
        {
            return this.mMailList;
        }
    }
    public List<VoteVO> voteList
    {
        get
        {
            return this.mVoteList;
        }
    }


    public int maxCount
    {
        get
        {
            return this.mMaxCount;
        }
    }

    public int maxYJFKNum
    {
        get
        {
            return this.mMaxYJFKNum;
        }
    }
    public int curLeftYJFKNum
    {
        get
        {
            return this.mCurLeftYJFKNum;
        }
    }
    public IList<string> NotificationList()
    {
        return _noticeList;
    }
    /// <summary>
    /// Bodies are cast with as, so a body of another type reaches the handler as null.
    /// </summary>
    public void NotifyHandler(INotification note)
    {
        switch (note.Type)
        {
            case "remote_notice_GetMailListBack":
                this.onGetMailListBack(note.Body as RemoteMessageVO);
                break;
            case "remote_notice_GetMailInfoBack":
                this.onGetMailInfoBack(note.Body as RemoteMessageVO);
                break;
            case "remote_notice_GetAttachmentBack":
                this.onGetAttachmentBack(note.Body as RemoteMessageVO);
                break;
            case "remote_notice_DeleteMailBack":
                this.onDeleteMailBack(note.Body as RemoteMessageVO);
                break;
            case "remote_notice_SendFeedbackBack":
                this.onSendFeedbackBack(note.Body as RemoteMessageVO);
                break;
            case "remote_notice_GetVoteInterfaceBack":
                this.onGetVoteInterfaceBack(note.Body as RemoteMessageVO); 
                break;
            case "remote_notice_VoteResultBack":
                this.onVoteResultBack(note.Body as RemoteMessageVO); 
                break;
            case "remote_notice_GetVoteInfoBack":
                this.onGetVoteInfoBack(note.Body as RemoteMessageVO); 
                break;
             
        }
    }

    private void onGetVoteInfoBack(RemoteMessageVO data)
    {
        GS2CGetVoteInfoBack gs2c = data.MsgData as GS2CGetVoteInfoBack;
        // The reply is read only when ErrorCode is 0; on failure no notification is sent.
        if (data.ErrorCode == 0)
        {
            VoteInfoVO voivo = VoteInfoVO.Parse(gs2c);
            // The view receives a new VoteInfoVO; nothing is cached in the model.
            Common.facade.SendNotification("mv_get_vote_info_succ", voivo);
        }
    }

    public void DoGetVoteInfoAsk(long id)
    {
        Common.gServer.SendMsg(new C2GSGetVoteInfoAsk(id), false);
    }

    private void onSendFeedbackBack(RemoteMessageVO data)
    {
        GS2CSendFeedbackBack gs2c = data.MsgData as GS2CSendFeedbackBack;
        if (data.ErrorCode == 0)
        {
            // The server returns the new remaining count, so it replaces the local value instead
            // of decrementing it.
            this.mCurLeftYJFKNum = gs2c.count;
            Common.facade.SendNotification("mv_send_feed_back_succ");         
        }
    }

    public void DoSendFeedbackAsk(string content)
    {
        Common.gServer.SendMsg(new C2GSSendFeedbackAsk(content), false);
    }

    private void onGetVoteInterfaceBack(RemoteMessageVO data)
    {
        GS2CGetVoteInterfaceBack gs2c = data.MsgData as GS2CGetVoteInterfaceBack;
        if (data.ErrorCode == 0)
        {
            // Clearing first makes the list match exactly the latest reply. A failed reply leaves
            // the old list in place.
            mVoteList.Clear();
            for (int i = 0; i < gs2c.voteInfo.Count; i++)
            {
                VoteVO votevo = VoteVO.Parse(gs2c.voteInfo[i]);
                mVoteList.Add(votevo);
            }
            Common.facade.SendNotification("mv_get_vote_interface_succ");
        }
    }
    public void DoGetVoteInterfaceAsk()
    {
        Common.gServer.SendMsg(new C2GSGetVoteInterfaceAsk(), false);
    }
    private void onVoteResultBack(RemoteMessageVO data)
    {
        if (data.ErrorCode == 0)
        {
            // No model state changes when a vote result succeeds.
            Common.facade.SendNotification("mv_vote_result_succ");
        }
    }
    public void DoVoteResultAsk(int index,long id)
    {
        Common.gServer.SendMsg(new C2GSVoteResultAsk(index,id), false);
    }

    /// <summary>
    /// Holds the ids of the latest delete request. DoDeleteMailAsk sets it, and it is read when the
    /// reply arrives.
    /// </summary>
    public List<long> lastsendIds = new List<long>();
    
    private void onDeleteMailBack(RemoteMessageVO data)
    {
        GS2CDeleteMailBack gs2c = data.MsgData as GS2CDeleteMailBack;
        if (data.ErrorCode == 0)
        {
            // Matches are gathered first and removed in a second loop, so mMailList is not changed
            // while it is being indexed. Example: cached ids 4, 7 and 9 with lastsendIds 7 and 9
            // leave only mail 4.
            List<MailVO> tempList = new List<MailVO>();
            for (int i = 0; i < mMailList.Count; i++)
            {
                MailVO mailvo = mMailList[i];
                if (lastsendIds.Contains(mailvo.id))
                {
                    tempList.Add(mailvo);
                }
            }
            for (int i = 0; i < tempList.Count; i++)
            {
                mMailList.Remove(tempList[i]);
            }
            tempList.Clear();
            // lastsendIds holds the caller's list object itself, so this also empties the list
            // that was passed to DoDeleteMailAsk.
            lastsendIds.Clear();
            Common.facade.SendNotification("mv_delete_mail_succ");
        }
        else
        {
            // Delete is the only request that reports failure; the other handlers ignore a nonzero
            // ErrorCode.
            Common.facade.SendNotification("mv_delete_mail_fail");
        }
    }
    public void DoDeleteMailAsk(List<long> ids)
    {
        Common.gServer.SendMsg(new C2GSDeleteMailAsk(ids), false);
        // Stored after sending, because the reply handler does not read the delete reply's body
        // and works from these ids.
        lastsendIds = ids;
    }

    /// <summary>
    /// Holds the id of the latest attachment request. The success notification carries this id,
    /// because the reply body is not read.
    /// </summary>
    private long lastmailId = 0;
    private void onGetAttachmentBack(RemoteMessageVO data)
    {
        GS2CGetAttachmentBack gs2c = data.MsgData as GS2CGetAttachmentBack;
        if (data.ErrorCode == 0)
        {
            Common.facade.SendNotification("mv_get_attachment_succ", lastmailId);
        }
    }
    public void DoGetAttachmentAsk(long id)
    {
        // Set before sending so that the id is ready when the reply arrives.
        lastmailId = id;
        Common.gServer.SendMsg(new C2GSGetAttachmentAsk(id), false);
    }

    private void onGetMailInfoBack(RemoteMessageVO data)
    {
        GS2CGetMailInfoBack gs2c = data.MsgData as GS2CGetMailInfoBack;
        if (data.ErrorCode == 0)
        {
            // Marks the cached list entry as read with state 1, the field that MailVO fills from
            // isOpen. If the id is not cached, only the notification goes out.
            for (int i = 0; i < mMailList.Count; i++)
            {
                MailVO mailvo = mMailList[i];
                if (mailvo.id == gs2c.mailInfo.id)
                {
                    mailvo.state = 1;//已经阅读 
                    break;
                }
            }
            MailInfoVO mailinfovo = MailInfoVO.Parse(gs2c.mailInfo);
            Common.facade.SendNotification("mv_get_mail_info_succ",mailinfovo);
        }
    }
    public void DoGetMailInfoAsk(long id)
    {
        Common.gServer.SendMsg(new C2GSGetMailInfoAsk(id), false);
    }

    private void onGetMailListBack(RemoteMessageVO data)
    {
        GS2CGetMailListBack gs2c = data.MsgData as GS2CGetMailListBack;
        if (data.ErrorCode == 0)
        {
            // maxNum and num set the feedback limit and remaining count, and mailState sets
            // maxCount.
            mMaxYJFKNum = gs2c.maxNum;
            mCurLeftYJFKNum = gs2c.num;
            mMaxCount = gs2c.mailState;
            mMailList.Clear();
            for (int i = 0; i < gs2c.mailList.Count; i++)
            {
                MailVO mailvo = MailVO.Parse(gs2c.mailList[i]);
                mMailList.Add(mailvo);
            }
            Common.facade.SendNotification("mv_get_mail_list_succ");
        }
    }
    public void DoGetMailListAsk()
    {
        Common.gServer.SendMsg(new C2GSGetMailListAsk(), false);
    }
}
