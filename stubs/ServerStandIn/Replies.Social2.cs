// Stands in for the game server's flowers (bought, sent, received, ranked) and the double-friend block.
using System;
using System.Collections.Generic;
using SoyEngine;

/// <summary>
/// A role buys flowers in the store (itemShop type 12) and horns (type 13) and owns them
/// (RoleInfo's Flower and radio). A flower sent (1803) leaves the sender, is counted for the pair,
/// and reaches the receiver at once (1807) if online; each flower counts FlowerLikes likes on
/// the receiver's card, as SendFlowerPop shows it. 1804 lists who sent a role flowers, 1805
/// ranks the senders by flowers sent (the day, the week and in all alike: every role was made in
/// this run).
/// </summary>
public partial class Replies
{
    private const int FlowerLikes = 10;

    // The receiver to the flowers each sender sent it.
    private Dictionary<StandInRole, Dictionary<StandInRole, int>> mFlowersTo = new Dictionary<StandInRole, Dictionary<StandInRole, int>>();

    /// <summary>What a bought store row gives the role besides its price: flowers or horns.</summary>
    private static void SocialItemBought(StandInRole role, int type, int num)
    {
        if (type == 12)
        {
            role.flower += num;
        }
        else if (type == 13)
        {
            role.radio += num;
        }
    }

    private Dictionary<StandInRole, int> FlowersTo(StandInRole role)
    {
        Dictionary<StandInRole, int> from;
        if (!mFlowersTo.TryGetValue(role, out from))
        {
            from = new Dictionary<StandInRole, int>();
            mFlowersTo[role] = from;
        }
        return from;
    }

    private int FlowersSentBy(StandInRole role)
    {
        int sum = 0;
        foreach (Dictionary<StandInRole, int> from in mFlowersTo.Values)
        {
            int n;
            from.TryGetValue(role, out n);
            sum += n;
        }
        return sum;
    }

    /// <summary>Likes and flowers a role had, as its card counts them.</summary>
    private int CardLikes(StandInRole role)
    {
        int flowers = 0;
        foreach (int n in FlowersTo(role).Values)
        {
            flowers += n;
        }
        return ListOf(mLikes, role).Count + flowers * FlowerLikes;
    }

    /// <summary>1803: count flowers the role owns go to another role, who hears of it (1807).</summary>
    private void SendFlower(LobbyConnection conn, C2GSSendFlowerAsk request)
    {
        StandInRole to = RoleById(request.roleId);
        if (conn.role == null || to == null || to == conn.role || request.count <= 0)
        {
            conn.Reply(1803, ErrServer, null);
            return;
        }
        if (conn.role.flower < request.count)
        {
            conn.Reply(1803, ErrorCode.FLOWER_REQUIRED, null);
            return;
        }
        conn.role.flower -= request.count;
        Dictionary<StandInRole, int> from = FlowersTo(to);
        int had;
        from.TryGetValue(conn.role, out had);
        from[conn.role] = had + request.count;
        PushRoleInfo(conn);
        conn.Reply(1803, 0, Back(1803, request));
        PushTo(to, 1807, new GS2CFlowerStateBack(request.count, conn.role.roleId, conn.role.nickname));
    }

    /// <summary>1804: the roles that sent flowers to the role, most first.</summary>
    private void GetFlowerFrom(LobbyConnection conn, C2GSGetFlowerFromAsk request)
    {
        StandInRole role = RoleById(request.roleId);
        if (role == null)
        {
            conn.Reply(1804, ErrServer, null);
            return;
        }
        List<KeyValuePair<StandInRole, int>> from = new List<KeyValuePair<StandInRole, int>>(FlowersTo(role));
        from.Sort((a, b) => b.Value.CompareTo(a.Value));
        GS2CGetFlowerFromBack back = (GS2CGetFlowerFromBack)Back(1804, request);
        foreach (KeyValuePair<StandInRole, int> pair in from)
        {
            StandInRole r = pair.Key;
            back.SendFlowerList.Add(new StSendFlowerInfo(r.roleId, r.nickname, r.picId, r.cosDiyPicId, pair.Value, r.lv, r.sex));
        }
        conn.Reply(1804, 0, back);
    }

    /// <summary>1805: the roles that sent flowers, by the flowers they sent.</summary>
    private void GetSendFlowerRank(LobbyConnection conn, C2GSGetSendFlowerRankAsk request)
    {
        GS2CGetSendFlowerRankBack back = (GS2CGetSendFlowerRankBack)Back(1805, request);
        foreach (StandInRole r in RankedRoles(FlowersSentBy))
        {
            int sent = FlowersSentBy(r);
            if (sent > 0)
            {
                back.SendFlowerRank.Add(new StSendFlowerRank(r.roleId, r.nickname, r.picId, r.cosDiyPicId, sent, r.lv, r.sex));
            }
        }
        conn.Reply(1805, 0, back);
    }

    /// <summary>2605: state 1 takes private lines from double friends only (603 refuses the rest).</summary>
    private void DoubleFriendPingbi(LobbyConnection conn, C2GSDoubleFriendPingbiAsk request)
    {
        if (conn.role == null)
        {
            conn.Reply(2605, ErrServer, null);
            return;
        }
        conn.role.pingbiState = request.state;
        conn.Reply(2605, 0, Back(2605, request));
    }
}
