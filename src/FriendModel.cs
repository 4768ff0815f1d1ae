/*
 * Holds the role lists the friend screens show, sends the matching requests to the game server and
 * turns the replies into UI notifications. Each Do...Ask method only sends a message, and the
 * reply comes back through NotifyHandler, which sends it to an on...Back handler by notice type.
 * On ErrorCode 0, a list handler clears mShowFriendList, refills it through FriendVO.Parse and
 * raises an "mv_..." notice, while search replies go to mSearchFriendList instead. The "New"
 * handlers also copy the current page and page count from the reply, and the older handlers leave
 * paging alone. Follow pushes are queued in followTipList and open a popup.
 */
using System;
using System.Collections.Generic;
using Game.FrameWork.Core;
using Game.FrameWork.Interfaces;

public class FriendModel : Model,INoticeResponder
{
    public const string NAME = "FriendModel";

    /// <summary>
    /// Every list reply except search writes here: Friend, Fans, Chouren, DoubleFriend and Pingbi,
    /// old and new. It therefore holds whichever list arrived last.
    /// </summary>
    private List<FriendVO> mShowFriendList = new List<FriendVO>();
    /// <summary>
    /// Filled only by onSelectRoleBack, so a search leaves the list currently shown in
    /// mShowFriendList alone.
    /// </summary>
    private List<FriendVO> mSearchFriendList = new List<FriendVO>();
    /// <summary>
    /// Only the "New" list replies set these, from draw and drawCount; until the first such reply
    /// they read 1 and 0.
    /// </summary>
    private int mCurPage = 1;
    private int mPageCount = 0;

    /// <summary>
    /// Filled only by onSendGuanzhuInfo, which opens the FollowPop window after each enqueue;
    /// nothing in this class dequeues.
    /// </summary>
    public Queue<FollowTipVO> followTipList = new Queue<FollowTipVO>();

    /// <summary>
    /// Each name here has a case in NotifyHandler; a new reply type needs both.
    /// </summary>
    private IList<string> _noticeList = new string[] {
            "remote_notice_GetFriendBack",
            "remote_notice_GetFansBack",
            "remote_notice_GetChourenBack",
            "remote_notice_GuanzhuBack",
            "remote_notice_SelectRoleBack",
            "remote_notice_GetDoubleFriendABack",
            "remote_notice_GetPingbiListBack",
            "remote_notice_PingbiListOptionBack",
            //new
            "remote_notice_GetNewDoubleFriendABack",
            "remote_notice_GetNewFriendBack",
            "remote_notice_GetNewFansBack",
            "remote_notice_GetNewChourenBack",
            "remote_notice_GetNewPingbiListBack",
            "remote_notice_DeleteGuanzhuBack",
            "remote_notice_SendGuanzhuInfo"
        };

    /// <summary>
    /// Registers with the facade as soon as the model is built, so replies can be handled from
    /// construction on.
    /// </summary>
    public FriendModel()
        : base()
    {
        Common.facade.RegisterResponder(this);
    }

    /// <summary>
    /// Returns the live list, not a copy, so callers see later replies, and any change they make
    /// alters the model's own state.
    /// </summary>
    public List<FriendVO> showFriendList
    {
        get { return mShowFriendList; }
    }
    public List<FriendVO> searchFriendList
    {
        get { return mSearchFriendList; }
    }
    public int pageCount
    {
        get { return mPageCount; }
    }
    public int curPage
    {
        get { return mCurPage; }
    }

    public IList<string> NotificationList()
    {
        return _noticeList;
    }

    public void NotifyHandler(INotification note)
    {
        // Each case casts the body to RemoteMessageVO and hands it to the handler of the same
        // name; a notice type with no case is ignored.
        switch (note.Type)
        {
            case "remote_notice_GetFriendBack":
                onGetFriendBack(note.Body as RemoteMessageVO);
                break;
            case "remote_notice_GetFansBack":
                onGetFansBack(note.Body as RemoteMessageVO);
                break;
            case "remote_notice_GetChourenBack":
                onGetChourenBack(note.Body as RemoteMessageVO);
                break;
            case "remote_notice_GuanzhuBack":
                onGuanzhuBack(note.Body as RemoteMessageVO);
                break;
            case "remote_notice_SelectRoleBack":
                onSelectRoleBack(note.Body as RemoteMessageVO);
                break;
            case "remote_notice_GetDoubleFriendABack":
                onGetDoubleFriendBack(note.Body as RemoteMessageVO);
                break;
            case "remote_notice_GetPingbiListBack":
                onGetPingbiListBack(note.Body as RemoteMessageVO);
                break;
            case "remote_notice_PingbiListOptionBack":
                onPingbiListOptionBack(note.Body as RemoteMessageVO);
                break;
            //new
            case "remote_notice_GetNewDoubleFriendABack":
                onGetNewDoubleFriendABack(note.Body as RemoteMessageVO);
                break;
            case "remote_notice_GetNewFriendBack":
                onGetNewFriendBack(note.Body as RemoteMessageVO);
                break;
            case "remote_notice_GetNewFansBack":
                onGetNewFansBack(note.Body as RemoteMessageVO);
                break;
            case "remote_notice_GetNewChourenBack":
                onGetNewChourenBack(note.Body as RemoteMessageVO);
                break;
            case "remote_notice_GetNewPingbiListBack":
                onGetNewPingbiListBack(note.Body as RemoteMessageVO);
                break;
            case "remote_notice_DeleteGuanzhuBack":
                onDeleteGuanzhuBack(note.Body as RemoteMessageVO);
                break;
            case "remote_notice_SendGuanzhuInfo":
                onSendGuanzhuInfo(note.Body as RemoteMessageVO);
                break;
        }
    }

    private void onSendGuanzhuInfo(RemoteMessageVO data)
    {
        GS2CSendGuanzhuInfo msg = data.MsgData as GS2CSendGuanzhuInfo;
        // A follow push with a nonzero ErrorCode, or one that arrives while Common.isInBattleWin
        // is true, is dropped outright; it is not queued for later.
        if(data.ErrorCode == 0)
        {
            if (!Common.isInBattleWin)
            {
                FollowTipVO fvo = new FollowTipVO();
                fvo.roleId = msg.roleId;
                fvo.nick = msg.nickname;
                followTipList.Enqueue(fvo);
                // One popup is opened per push, on the left follow layer, right after its entry is
                // queued.
                Common.ui.OpenPopUpWindow("UI/Common/FollowPop", Common.ui.left_follow_Layer, null, false);
            }
        }
    }

    private void onDeleteGuanzhuBack(RemoteMessageVO data)
    {
        GS2CDeleteGuanzhuBack msg = data.MsgData as GS2CDeleteGuanzhuBack;
        if(data.ErrorCode == 0)
        {
            // Failure raises no notice, and the deleted ids are not passed on with the success
            // notice.
            Common.facade.SendNotification("mv_follow_del_succ");
        }
    }

    /// <summary>
    /// All ids go out in one request, so one reply covers the whole batch.
    /// </summary>
    public void DoDeleteGuanzhuAsk(List<long> roleIds)
    {
		Common.gServer.SendMsg(new C2GSDeleteGuanzhuAsk(roleIds), false);
    }

    private void onGetNewPingbiListBack(RemoteMessageVO data)
    {
        GS2CGetNewPingbiListBack msg = data.MsgData as GS2CGetNewPingbiListBack;
        if (data.ErrorCode == 0)
        {
            // A reply with draw 2 and drawCount 5, for example, leaves curPage 2 and pageCount 5.
            this.mPageCount = msg.drawCount;
            this.mCurPage = msg.draw;

            // Clearing first means the list holds only this page's entries; an empty page leaves
            // it empty but still raises the success notice.
            mShowFriendList.Clear();

            // Each new-format structure carries its own sex and custom picture, so the
            // single-argument Parse overloads are used.
            for (int i = 0; i < msg.pingbis.Count; i++)
            {
                FriendVO vo = FriendVO.Parse(msg.pingbis[i]);
                this.mShowFriendList.Add(vo);
            }

            // Both the old and the new Pingbi replies raise this same notice, so listeners cannot
            // tell which request was answered.
            Common.facade.SendNotification("mv_get_pingbi_list_succ");
        }
    }

    /// <summary>
    /// num defaults to 8; both values go to the server unchanged, and the page state changes only
    /// when the reply arrives.
    /// </summary>
    public void DoGetNewPingbiListAsk(int count, int num = 8)
    {
        Common.gServer.SendMsg(new C2GSGetNewPingbiListAsk(count, num), false);
    }

    private void onGetNewChourenBack(RemoteMessageVO data)
    {
        GS2CGetNewChourenBack msg = data.MsgData as GS2CGetNewChourenBack;
        // A nonzero ErrorCode leaves the list and page state unchanged and raises no notice, as in
        // the other list replies.
        if (data.ErrorCode == 0)
        {
            this.mPageCount = msg.drawCount;
            this.mCurPage = msg.draw;

            mShowFriendList.Clear();

            for (int i = 0; i < msg.Chouren.Count; i++)
            {
                FriendVO vo = FriendVO.Parse(msg.Chouren[i]);
                this.mShowFriendList.Add(vo);
            }

            Common.facade.SendNotification("mv_get_chou_ren_succ");
        }
    }

    public void DoGetNewChourenAsk(int count, int num = 8)
    {
        Common.gServer.SendMsg(new C2GSGetNewChourenAsk(count, num), false);
    }

    private void onGetNewFansBack(RemoteMessageVO data)
    {
        GS2CGetNewFansBack msg = data.MsgData as GS2CGetNewFansBack;
        if (data.ErrorCode == 0)
        {
            this.mPageCount = msg.drawCount;
            this.mCurPage = msg.draw;

            mShowFriendList.Clear();

            for (int i = 0; i < msg.fans.Count; i++)
            {
                FriendVO vo = FriendVO.Parse(msg.fans[i]);
                this.mShowFriendList.Add(vo);
            }

            Common.facade.SendNotification("mv_get_fans_succ");
        }
    }

    public void DoGetNewFansAsk(int count, int num = 8)
    {
        Common.gServer.SendMsg(new C2GSGetNewFansAsk(count, num), false);
    }

    private void onGetNewFriendBack(RemoteMessageVO data)
    {
        GS2CGetNewFriendBack msg = data.MsgData as GS2CGetNewFriendBack;
        if (data.ErrorCode == 0)
        {
            this.mPageCount = msg.drawCount;
            this.mCurPage = msg.draw;

            mShowFriendList.Clear();

            for (int i = 0; i < msg.friends.Count; i++)
            {
                FriendVO vo = FriendVO.Parse(msg.friends[i]);
                this.mShowFriendList.Add(vo);
            }

            Common.facade.SendNotification("mv_get_friend_succ");
        }
    }

    public void DoGetNewFriendAsk(int count, int num = 8)
    {
        Common.gServer.SendMsg(new C2GSGetNewFriendAsk(count, num), false);
    }

    private void onGetNewDoubleFriendABack(RemoteMessageVO data)
    {
        GS2CGetNewDoubleFriendABack msg = data.MsgData as GS2CGetNewDoubleFriendABack;
        if (data.ErrorCode == 0)
        {
            this.mPageCount = msg.drawCount;
            this.mCurPage = msg.draw;

            mShowFriendList.Clear();

            for (int i = 0; i < msg.doubleFriends.Count; i++)
            {
                FriendVO vo = FriendVO.Parse(msg.doubleFriends[i]);
                this.mShowFriendList.Add(vo);
            }

            // The old and new DoubleFriend replies share "mv_get_hufen_succ", just as the Friend,
            // Fans and Chouren pairs share their notices.
            Common.facade.SendNotification("mv_get_hufen_succ");
        }
    }

    public void DoGetNewDoubleFriendAsk(int count, int num = 8)
    {
        Common.gServer.SendMsg(new C2GSGetNewDoubleFriendAsk(count, num), false);
    }

    /// <summary>
    /// Holds the opt passed to the last DoPingbiListOptionAsk, because the reply is matched only by
    /// notice type and carries no opt of its own here.
    /// </summary>
    private long lastOpt = 0;
    private void onPingbiListOptionBack(RemoteMessageVO data)
    {
        GS2CPingbiListOptionBack msg = data.MsgData as GS2CPingbiListOptionBack;
        if (data.ErrorCode == 0)
        {
            // An opt of 0 gives index 0 and any other value gives 1, so an opt of 2, for example,
            // gives 1. lastOpt is reset to 0 only on success; after a failure it keeps its value
            // until the next ask overwrites it.
            int index = this.lastOpt == 0 ? 0 : 1;
            this.lastOpt = 0;
            // The index goes out as the notice body; the fail notice carries none.
            Common.facade.SendNotification("mv_pingbi_list_option_succ", index);
        }else
        {
            Common.facade.SendNotification("mv_pingbi_list_option_fail");
        }
    }
    /// <summary>
    /// Stores opt before sending, so the reply handler can read it back.
    /// </summary>
    public void DoPingbiListOptionAsk(long roleId, long opt)
    {
        this.lastOpt = opt;
        Common.gServer.SendMsg(new C2GSPingbiListOptionAsk(roleId, opt), false);
    }

    private void onGetPingbiListBack(RemoteMessageVO data)
    {
        GS2CGetPingbiListBack msg = data.MsgData as GS2CGetPingbiListBack;
        if (data.ErrorCode == 0)
        {
            // Goes through the showFriendList property, which is the same list object as
            // mShowFriendList. This older reply does not touch the page state.
            this.showFriendList.Clear();

            for (int i = 0; i < msg.pingbis.Count; i++)
            {
                FriendVO vo = FriendVO.Parse(msg.pingbis[i]);
                this.showFriendList.Add(vo);
            }

            Common.facade.SendNotification("mv_get_pingbi_list_succ");
        }
    }

    private void onGetDoubleFriendBack(RemoteMessageVO data)
    {
        GS2CGetDoubleFriendABack msg = data.MsgData as GS2CGetDoubleFriendABack;
        if (data.ErrorCode == 0)
        {
            this.mShowFriendList.Clear();

            for (int i = 0; i < msg.doubleFriends.Count; i++)
            {
                // In the older reply format, sex and cosDiyPicList run parallel to doubleFriends
                // and are read at the same index, so each needs at least as many entries as
                // doubleFriends. The Friend, Fans, Chouren and search handlers below follow the
                // same rule.
                FriendVO vo = FriendVO.Parse(msg.doubleFriends[i], msg.sex[i], msg.cosDiyPicList[i]);
                this.mShowFriendList.Add(vo);
            }

            Common.facade.SendNotification("mv_get_hufen_succ");
        }
    }

    private void onSelectRoleBack(RemoteMessageVO data)
    {
        GS2CSelectRoleBack msg = data.MsgData as GS2CSelectRoleBack;
        if (data.ErrorCode == 0)
        {
            // Each search reply replaces the previous results entirely, and an empty result still
            // raises the success notice.
            this.mSearchFriendList.Clear();

            for(int i =0;i<msg.roleList.Count;i++)
            {
                FriendVO vo = FriendVO.Parse(msg.roleList[i], msg.sex[i], msg.cosDiyPicList[i]);
                this.mSearchFriendList.Add(vo);
            }

            Common.facade.SendNotification("mv_select_role_succ");
        }
    }
    /// <summary>
    /// name and index go to the server unchanged, and the results arrive in searchFriendList.
    /// </summary>
    public void DoSelectRoleAsk(string name,int index)
    {
        Common.gServer.SendMsg(new C2GSSelectRoleAsk(name,index), false);
    }

    private void onGetChourenBack(RemoteMessageVO data)
    {
        GS2CGetChourenBack msg = data.MsgData as GS2CGetChourenBack;
        if (data.ErrorCode == 0)
        {
            // This older format also leaves curPage and pageCount as they were.
            this.mShowFriendList.Clear();
            for (int i = 0; i < msg.Chouren.Count; i++)
            {
                FriendVO vo = FriendVO.Parse(msg.Chouren[i], msg.sex[i], msg.cosDiyPicList[i]);
                this.mShowFriendList.Add(vo);
            }

            Common.facade.SendNotification("mv_get_chou_ren_succ");
        }
    }

    private void onGetFansBack(RemoteMessageVO data)
    {
        GS2CGetFansBack msg = data.MsgData as GS2CGetFansBack;
        if (data.ErrorCode == 0)
        {
            this.mShowFriendList.Clear();
            for (int i = 0; i < msg.fans.Count; i++)
            {
                FriendVO vo = FriendVO.Parse(msg.fans[i], msg.sex[i], msg.cosDiyPicList[i]);
                this.mShowFriendList.Add(vo);
            }

            Common.facade.SendNotification("mv_get_fans_succ");
        }
    }

    private void onGetFriendBack(RemoteMessageVO data)
    {
        GS2CGetFriendBack msg = data.MsgData as GS2CGetFriendBack;
        if (data.ErrorCode == 0)
        {
            this.mShowFriendList.Clear();
            for (int i = 0; i < msg.friends.Count; i++)
            {
                FriendVO vo = FriendVO.Parse(msg.friends[i], msg.sex[i], msg.cosDiyPicList[i]);
                this.mShowFriendList.Add(vo);
            }

            Common.facade.SendNotification("mv_get_friend_succ");
        }
    }


    private void onGuanzhuBack(RemoteMessageVO data)
    {
        GS2CGuanzhuBack msg = data.MsgData as GS2CGuanzhuBack;
        if (data.ErrorCode == 0)
        {
            // The affected roleId travels as the notice body; a nonzero ErrorCode raises nothing.
            Common.facade.SendNotification("mv_follow_change_succ",msg.roleId);
           
        }
    }
    /// <summary>
    /// No local list is updated when the request is sent; local changes come only after the
    /// "mv_follow_change_succ" notice.
    /// </summary>
    public void DoGuanzhuAsk(long roleId,int state)
    {
        Common.gServer.SendMsg(new C2GSGuanzhuAsk(roleId,state), false);
    }
}
