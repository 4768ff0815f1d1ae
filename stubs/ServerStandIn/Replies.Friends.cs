// Stands in for the game server's friends and social answers: search, follow, fans, block lists, profiles and likes.
using System;
using System.Collections.Generic;
using SoyEngine;

/// <summary>
/// Who follows, blocks and likes whom, among the roles clients made in this run and one role the
/// stand-in starts with (so a lone player has someone to find). Rows and profiles show whether a
/// role is online and the type of its battle room (Replies.Peer). The enemy list (219) is kept by
/// the battles (Replies.BattleWithOthers).
/// </summary>
public partial class Replies
{
    private StandInRole mSeededRole = new StandInRole { roleId = 9001, accountId = "acc9001", password = string.Empty, devId = string.Empty, nickname = "Ann" };

    private Dictionary<StandInRole, List<StandInRole>> mFollows = new Dictionary<StandInRole, List<StandInRole>>();
    private Dictionary<StandInRole, List<StandInRole>> mBlocks = new Dictionary<StandInRole, List<StandInRole>>();
    // The liked role to the roles that like it.
    private Dictionary<StandInRole, List<StandInRole>> mLikes = new Dictionary<StandInRole, List<StandInRole>>();

    /// <summary>The seeded role first, then the roles clients made, in the order made.</summary>
    private List<StandInRole> KnownRoles()
    {
        List<StandInRole> roles = new List<StandInRole>();
        roles.Add(mSeededRole);
        roles.AddRange(mRolesByAccount.Values);
        return roles;
    }

    private StandInRole RoleById(long roleId)
    {
        return KnownRoles().Find(r => r.roleId == roleId);
    }

    /// <summary>The role's list in lists, made empty on first use.</summary>
    private static List<T> ListOf<T>(Dictionary<StandInRole, List<T>> lists, StandInRole role)
    {
        if (!lists.ContainsKey(role))
        {
            lists[role] = new List<T>();
        }
        return lists[role];
    }

    private List<StandInRole> FansOf(StandInRole role)
    {
        return KnownRoles().FindAll(r => ListOf(mFollows, r).Contains(role));
    }

    /// <summary>Page count (from 1) of num roles a page, clamped to the pages there are.</summary>
    private static List<StandInRole> PageOf(List<StandInRole> roles, int count, int num, out int drawCount, out int draw)
    {
        num = num > 0 ? num : 8;
        drawCount = (roles.Count + num - 1) / num;
        draw = Math.Max(1, Math.Min(count, drawCount));
        int start = (draw - 1) * num;
        return start < roles.Count ? roles.GetRange(start, Math.Min(num, roles.Count - start)) : new List<StandInRole>();
    }

    private List<StNewFriend> NewFriends(List<StandInRole> roles)
    {
        List<StNewFriend> list = new List<StNewFriend>();
        foreach (StandInRole r in roles)
        {
            list.Add(new StNewFriend(r.roleId, r.lv, r.nickname, r.picId, RoomTypeOf(r), IsOnline(r) ? 1 : 0, r.sex, r.cosDiyPicId, 0));
        }
        return list;
    }

    private static List<StPingbi> Pingbis(List<StandInRole> roles)
    {
        List<StPingbi> list = new List<StPingbi>();
        foreach (StandInRole r in roles)
        {
            list.Add(new StPingbi(r.roleId, r.picId, r.nickname, r.sex, r.lv, r.cosDiyPicId));
        }
        return list;
    }

    /// <summary>500: the roles whose nickname holds the text sent, from index begin on.</summary>
    private void SelectRole(LobbyConnection conn, C2GSSelectRoleAsk request)
    {
        GS2CSelectRoleBack back = (GS2CSelectRoleBack)Back(500, request);
        List<StandInRole> found = KnownRoles().FindAll(r => r.nickname.IndexOf(request.nickname, StringComparison.OrdinalIgnoreCase) >= 0);
        back.count = found.Count;
        for (int i = Math.Max(0, request.begin); i < found.Count; i++)
        {
            StandInRole r = found[i];
            back.roleList.Add(new StFriend(r.roleId, r.lv, r.nickname, r.picId, RoomTypeOf(r), IsOnline(r) ? 1 : 0));
            back.sex.Add(r.sex);
            back.cosDiyPicList.Add(r.cosDiyPicId);
        }
        conn.Reply(500, 0, back);
    }

    /// <summary>204: state 1 follows the role, which hears of it if online (221); 0 stops following it.</summary>
    private void Guanzhu(LobbyConnection conn, C2GSGuanzhuAsk request)
    {
        StandInRole other = RoleById(request.roleId);
        if (conn.role == null || other == null || other == conn.role)
        {
            conn.Reply(204, ErrServer, null);
            return;
        }
        List<StandInRole> follows = ListOf(mFollows, conn.role);
        follows.Remove(other);
        if (request.state == 1)
        {
            follows.Add(other);
        }
        conn.Reply(204, 0, Back(204, request));
        if (request.state == 1)
        {
            PushTo(other, 221, new GS2CSendGuanzhuInfo(conn.role.nickname, conn.role.roleId));
        }
    }

    /// <summary>220: stops following every role in the list.</summary>
    private void DeleteGuanzhu(LobbyConnection conn, C2GSDeleteGuanzhuAsk request)
    {
        if (conn.role != null)
        {
            ListOf(mFollows, conn.role).RemoveAll(r => request.roleList.Contains(r.roleId));
        }
        conn.Reply(220, 0, Back(220, request));
    }

    /// <summary>217: the roles this role follows, page count of num.</summary>
    private void GetNewFriend(LobbyConnection conn, C2GSGetNewFriendAsk request)
    {
        if (conn.role == null)
        {
            conn.Reply(217, ErrServer, null);
            return;
        }
        int drawCount, draw;
        GS2CGetNewFriendBack back = (GS2CGetNewFriendBack)Back(217, request);
        back.friends = NewFriends(PageOf(ListOf(mFollows, conn.role), request.count, request.num, out drawCount, out draw));
        back.drawCount = drawCount;
        back.draw = draw;
        conn.Reply(217, 0, back);
    }

    /// <summary>218: the roles that follow this role, page count of num.</summary>
    private void GetNewFans(LobbyConnection conn, C2GSGetNewFansAsk request)
    {
        if (conn.role == null)
        {
            conn.Reply(218, ErrServer, null);
            return;
        }
        int drawCount, draw;
        GS2CGetNewFansBack back = (GS2CGetNewFansBack)Back(218, request);
        back.fans = NewFriends(PageOf(FansOf(conn.role), request.count, request.num, out drawCount, out draw));
        back.drawCount = drawCount;
        back.draw = draw;
        conn.Reply(218, 0, back);
    }

    /// <summary>216: the roles this role follows that follow it back, page count of num.</summary>
    private void GetNewDoubleFriend(LobbyConnection conn, C2GSGetNewDoubleFriendAsk request)
    {
        if (conn.role == null)
        {
            conn.Reply(216, ErrServer, null);
            return;
        }
        int drawCount, draw;
        List<StandInRole> both = ListOf(mFollows, conn.role).FindAll(r => ListOf(mFollows, r).Contains(conn.role));
        GS2CGetNewDoubleFriendABack back = (GS2CGetNewDoubleFriendABack)Back(216, request);
        back.doubleFriends = NewFriends(PageOf(both, request.count, request.num, out drawCount, out draw));
        back.drawCount = drawCount;
        back.draw = draw;
        conn.Reply(216, 0, back);
    }

    /// <summary>41: the roles this role blocked, page count of num.</summary>
    private void GetNewPingbiList(LobbyConnection conn, C2GSGetNewPingbiListAsk request)
    {
        if (conn.role == null)
        {
            conn.Reply(41, ErrServer, null);
            return;
        }
        int drawCount, draw;
        GS2CGetNewPingbiListBack back = (GS2CGetNewPingbiListBack)Back(41, request);
        back.pingbis = Pingbis(PageOf(ListOf(mBlocks, conn.role), request.count, request.num, out drawCount, out draw));
        back.drawCount = drawCount;
        back.draw = draw;
        conn.Reply(41, 0, back);
    }

    /// <summary>
    /// 40: opt 0 puts the role on the block list, 1 takes it off; the reply holds the list. The
    /// client reads it so: its tip after opt 0 is m_pingbi_opt_0, "put on the block list".
    /// </summary>
    private void PingbiListOption(LobbyConnection conn, C2GSPingbiListOptionAsk request)
    {
        StandInRole other = RoleById(request.roleId);
        if (conn.role == null || other == null || other == conn.role)
        {
            conn.Reply(40, ErrServer, null);
            return;
        }
        List<StandInRole> blocks = ListOf(mBlocks, conn.role);
        blocks.Remove(other);
        if (request.opt == 0)
        {
            blocks.Add(other);
        }
        GS2CPingbiListOptionBack back = (GS2CPingbiListOptionBack)Back(40, request);
        back.pingbis = Pingbis(blocks);
        conn.Reply(40, 0, back);
    }

    /// <summary>10: a role's profile as this role sees it (follow, like and block state).</summary>
    private void GetOtherRole(LobbyConnection conn, C2GSGetOtherRoleAsk request)
    {
        StandInRole other = RoleById(request.roleId);
        if (conn.role == null || other == null)
        {
            conn.Reply(10, ErrServer, null);
            return;
        }
        GS2CGetOtherRoleBack back = (GS2CGetOtherRoleBack)Back(10, request);
        back.nickname = other.nickname;
        back.lv = other.lv;
        back.picId = other.picId;
        back.fanNum = FansOf(other).Count;
        back.followNum = ListOf(mFollows, other).Count;
        back.battleSum = other.battleNum;
        back.championSum = other.winCount;
        back.devourMax = other.killMax;
        back.weightMax = other.maxWeight;
        back.devourSum = other.killNum;
        back.online = IsOnline(other) ? 1 : 0;
        back.roomType = RoomTypeOf(other);
        back.teamId = mTeamOfRole.ContainsKey(other) ? mTeamOfRole[other].teamId : -1;
        back.sex = other.sex;
        back.city = other.ipState == 1 ? string.Empty : other.addr;
        back.country = other.country;
        back.diyPicId = other.cosDiyPicId;
        back.dianzanCount = CardLikes(other);
        back.diyPics = PhotoWall(other);
        back.guanzhuState = ListOf(mFollows, conn.role).Contains(other) ? 1 : 0;
        back.dianzanState = ListOf(mLikes, other).Contains(conn.role) ? 1 : 0;
        // 0 on the block list, 1 not: the opt RankRoleInfoPop.onPingbiClick sends next is the other.
        back.isBlackList = ListOf(mBlocks, conn.role).Contains(other) ? 0 : 1;
        conn.Reply(10, 0, back);
    }

    /// <summary>1802: state 1 likes the role (once), 0 takes the like back; the reply holds the count.</summary>
    private void Dianzan(LobbyConnection conn, C2GSDianzanAsk request)
    {
        StandInRole other = RoleById(request.roleId);
        if (conn.role == null || other == null)
        {
            conn.Reply(1802, ErrServer, null);
            return;
        }
        List<StandInRole> likers = ListOf(mLikes, other);
        likers.Remove(conn.role);
        if (request.state == 1)
        {
            likers.Add(conn.role);
        }
        GS2CDianzanBack back = (GS2CDianzanBack)Back(1802, request);
        back.count = likers.Count;
        back.state = likers.Contains(conn.role) ? 1 : 0;
        conn.Reply(1802, 0, back);
    }
}
