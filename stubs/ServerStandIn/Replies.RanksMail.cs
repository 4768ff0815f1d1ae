// Stands in for the game server's rankings (global, season, day, week, likes) and mailboxes.
using System;
using System.Collections.Generic;
using SoyEngine;

/// <summary>
/// Ranks list every role the stand-in knows (KnownRoles), highest first by the field the list
/// ranks (ties by role id). Each role has a mailbox; a new one holds one welcome mail with coins
/// attached.
/// </summary>
public partial class Replies
{
    // What a mailbox holds at most (the client shows it as the count's limit).
    private const int MailMax = 50;
    private const int WelcomeCoins = 500;

    private Dictionary<StandInRole, List<StMailList>> mMailboxes = new Dictionary<StandInRole, List<StMailList>>();
    private Dictionary<long, StMailInfo> mMailInfos = new Dictionary<long, StMailInfo>();
    private long mNextMailId = 1;

    /// <summary>The roles ordered by count (highest first), then by role id.</summary>
    private List<StandInRole> RankedRoles(Func<StandInRole, int> count)
    {
        List<StandInRole> roles = KnownRoles();
        roles.Sort((a, b) => count(a) != count(b) ? count(b).CompareTo(count(a)) : a.roleId.CompareTo(b.roleId));
        return roles;
    }

    /// <summary>What the rankType list ranks; achievements the stand-in does not keep count 0.</summary>
    private static int RankCount(StandInRole role, int type)
    {
        switch (type)
        {
            case (int)rankType.lv:
                return role.lv;
            case (int)rankType.win:
                return role.winCount;
            case (int)rankType.weight:
                return role.maxWeight;
            case (int)rankType.kill:
                return role.killNum;
            default:
                return 0;
        }
    }

    private void GetRank(LobbyConnection conn, C2GSGetRankAsk request)
    {
        GS2CGetRankBack back = (GS2CGetRankBack)Back(9, request);
        List<StandInRole> roles = RankedRoles(r => RankCount(r, request.rankType));
        for (int i = 0; i < roles.Count; i++)
        {
            StandInRole role = roles[i];
            StRank st = new StRank();
            StructValues.FillDefaults(st);
            st.roleId = role.roleId;
            st.rank = i + 1;
            st.nickname = role.nickname;
            st.count = RankCount(role, request.rankType);
            st.rankType = request.rankType;
            st.picId = role.picId;
            st.state = IsOnline(role) ? 1 : 0;
            st.roomType = RoomTypeOf(role);
            back.rank.Add(st);
            back.sex.Add(role.sex);
            back.cosDiyList.Add(role.cosDiyPicId);
        }
        conn.Reply(9, 0, back);
    }

    /// <summary>The role's season entry: its place in the list, its score and title.</summary>
    private static void SeasonOfRole(StSeasonRank st, StandInRole role, int rank)
    {
        st.roleId = role.roleId;
        st.rank = rank;
        st.nickname = role.nickname;
        st.diyPicId = role.diyPicId;
        st.cosDiyPicId = role.cosDiyPicId;
        st.score = role.jifen;
        st.title = role.duanwei;
        st.sex = role.sex;
    }

    private void GetSeasonRank(LobbyConnection conn, IRemoteSender request)
    {
        GS2CGetSeasonRankBack back = (GS2CGetSeasonRankBack)Back(2002, request);
        List<StandInRole> roles = RankedRoles(r => r.jifen);
        for (int i = 0; i < roles.Count; i++)
        {
            StSeasonRank st = new StSeasonRank();
            StructValues.FillDefaults(st);
            SeasonOfRole(st, roles[i], i + 1);
            back.seasonInfo.Add(st);
        }
        SeasonOfRole(back.mySeasonInfo, conn.role, roles.IndexOf(conn.role) + 1);
        conn.Reply(2002, 0, back);
    }

    /// <summary>
    /// Day, week and likes lists: what a role gained in the period. Every role was made in this
    /// run, so its gain is all it has.
    /// </summary>
    private List<StIncreaseRank> IncreaseRanks(Func<StandInRole, int> gain)
    {
        List<StIncreaseRank> list = new List<StIncreaseRank>();
        List<StandInRole> roles = RankedRoles(gain);
        for (int i = 0; i < roles.Count; i++)
        {
            StandInRole role = roles[i];
            StIncreaseRank st = new StIncreaseRank();
            StructValues.FillDefaults(st);
            st.roleId = role.roleId;
            st.rank = i + 1;
            st.nickname = role.nickname;
            st.count = gain(role);
            st.diyPicId = role.diyPicId;
            st.cosDiyPicId = role.cosDiyPicId;
            st.score = gain(role);
            st.title = role.duanwei;
            st.sex = role.sex;
            st.roomType = RoomTypeOf(role);
            st.state = IsOnline(role) ? 1 : 0;
            list.Add(st);
        }
        return list;
    }

    private void GetDailyRank(LobbyConnection conn, IRemoteSender request)
    {
        GS2CGetDailyRankBack back = (GS2CGetDailyRankBack)Back(2003, request);
        back.dailyScore = IncreaseRanks(r => r.jifen);
        conn.Reply(2003, 0, back);
    }

    private void GetWeekRank(LobbyConnection conn, IRemoteSender request)
    {
        GS2CGetWeekRankBack back = (GS2CGetWeekRankBack)Back(2004, request);
        back.weekScore = IncreaseRanks(r => r.jifen);
        conn.Reply(2004, 0, back);
    }

    /// <summary>Likes (1802) a role has had, for the day, the week and in all alike.</summary>
    private void GetDianzanRank(LobbyConnection conn, IRemoteSender request)
    {
        GS2CGetDianzanRankBack back = (GS2CGetDianzanRankBack)Back(2005, request);
        back.dailyScore = IncreaseRanks(r => ListOf(mLikes, r).Count);
        conn.Reply(2005, 0, back);
    }

    /// <summary>The role's mailbox; a role's first look finds the welcome mail with coins attached.</summary>
    private List<StMailList> Mailbox(StandInRole role)
    {
        List<StMailList> box;
        if (!mMailboxes.TryGetValue(role, out box))
        {
            box = new List<StMailList>();
            mMailboxes[role] = box;

            StMailList mail = new StMailList();
            StructValues.FillDefaults(mail);
            mail.id = mNextMailId++;
            mail.title = "Welcome";
            mail.isAttachment = 1;
            mail.createTime = DateTimeOffset.UtcNow.ToUnixTimeSeconds().ToString();
            box.Add(mail);

            StMailInfo info = new StMailInfo();
            StructValues.FillDefaults(info);
            info.id = mail.id;
            info.title = mail.title;
            info.content = "Welcome, " + role.nickname + "! A gift of coins to start with.";
            StMagicBoxInfo coins = new StMagicBoxInfo();
            StructValues.FillDefaults(coins);
            coins.type = 2;
            coins.num = WelcomeCoins;
            info.attachment.Add(coins);
            mMailInfos[mail.id] = info;
        }
        return box;
    }

    /// <summary>The role's mail with that id, or null.</summary>
    private StMailList MailOf(StandInRole role, long id)
    {
        return Mailbox(role).Find(m => m.id == id);
    }

    private void GetMailList(LobbyConnection conn, IRemoteSender request)
    {
        GS2CGetMailListBack back = (GS2CGetMailListBack)Back(1701, request);
        back.mailList.AddRange(Mailbox(conn.role));
        back.mailState = MailMax;
        FeedbackLeft(back, conn.role);
        conn.Reply(1701, 0, back);
    }

    /// <summary>Opening a mail marks it read.</summary>
    private void GetMailInfo(LobbyConnection conn, C2GSGetMailInfoAsk request)
    {
        StMailList mail = MailOf(conn.role, request.id);
        if (mail == null)
        {
            conn.Reply(1702, ErrServer, null);
            return;
        }
        mail.isOpen = 1;
        StMailInfo info = mMailInfos[mail.id];
        info.isReceive = mail.isReceive;
        GS2CGetMailInfoBack back = (GS2CGetMailInfoBack)Back(1702, request);
        back.mailInfo = info;
        conn.Reply(1702, 0, back);
    }

    /// <summary>Takes the attachment once: coins (type 2) and diamonds (type 3) go to the role, then 29 tells the client.</summary>
    private void GetAttachment(LobbyConnection conn, C2GSGetAttachmentAsk request)
    {
        StMailList mail = MailOf(conn.role, request.id);
        if (mail == null || mail.isAttachment == 0 || mail.isReceive != 0)
        {
            conn.Reply(1703, ErrServer, null);
            return;
        }
        mail.isReceive = 1;
        StMailInfo info = mMailInfos[mail.id];
        foreach (StMagicBoxInfo item in info.attachment)
        {
            if (item.type == 2)
            {
                conn.role.coin += item.num;
            }
            else if (item.type == 3)
            {
                conn.role.rmb += item.num;
            }
        }
        GS2CGetAttachmentBack back = (GS2CGetAttachmentBack)Back(1703, request);
        back.rewardList = info.attachment;
        PushRoleInfo(conn);
        conn.Reply(1703, 0, back);
    }

    private void DeleteMail(LobbyConnection conn, C2GSDeleteMailAsk request)
    {
        List<StMailList> box = Mailbox(conn.role);
        foreach (long id in request.idList)
        {
            if (box.RemoveAll(m => m.id == id) > 0)
            {
                mMailInfos.Remove(id);
            }
        }
        conn.Reply(1704, 0, Back(1704, request));
    }
}
