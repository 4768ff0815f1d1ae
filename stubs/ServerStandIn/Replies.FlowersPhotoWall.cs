// Stands in for the game server's flowers (bought, sent, received, ranked), photo walls and the double-friend block.
using System;
using System.Collections.Generic;
using SoyEngine;

/// <summary>
/// A role buys flowers in the store (itemShop type 12) and horns (type 13) and owns them
/// (RoleInfo's Flower and radio). A flower sent (1803) leaves the sender, is counted for the pair,
/// and reaches the receiver at once (1807) if online; each flower counts FlowerLikes likes on
/// the receiver's card, as SendFlowerPop shows it. 1804 lists who sent a role flowers, 1805
/// ranks the senders by flowers sent (the day, the week and in all alike: every role was made in
/// this run), and every online role hears of a sending as a one-off system line (1603). A photo uploaded (1902 names the file the phone's picker uploaded) is kept on the
/// role's photo wall (StandInRole.photos), shown on its card, or deleted (1903).
/// </summary>
public partial class Replies
{
    private const int FlowerLikes = 10;

    // The receiver to the flowers each sender sent it.
    private Dictionary<StandInRole, Dictionary<StandInRole, int>> mFlowersTo = new Dictionary<StandInRole, Dictionary<StandInRole, int>>();

    /// <summary>Flowers or horns a bought store row gives the role (kept apart from the item package); false for another row.</summary>
    private static bool SocialItemBought(StandInRole role, int type, int num)
    {
        if (type == 12)
        {
            role.flower += num;
        }
        else if (type == 13)
        {
            role.radio += num;
        }
        return type == 12 || type == 13;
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
        StandInChatLine line = NewChatLine(conn.role, 3, conn.role.nickname + " sent " + to.nickname + " " + request.count + " flowers");
        foreach (StandInRole reader in new List<StandInRole>(mConns.Keys))
        {
            GS2CSendPicRadioInfo radio = (GS2CSendPicRadioInfo)Back(1603, null);
            radio.radioInfo.Add(ChatOf(line, reader));
            radio.cosDiyPicList.Add(conn.role.cosDiyPicId);
            PushTo(reader, 1603, radio);
        }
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

    /// <summary>The role's photo wall as its card shows it (state 1: shown).</summary>
    private static List<StPhotoWall> PhotoWall(StandInRole role)
    {
        List<StPhotoWall> wall = new List<StPhotoWall>();
        for (int i = 0; i < role.photos.Count; i++)
        {
            wall.Add(new StPhotoWall(role.photos[i], i, 1));
        }
        return wall;
    }

    /// <summary>1902: the uploaded file goes on the role's photo wall.</summary>
    private void UploadSuccess(LobbyConnection conn, C2GSUploadSuccess request)
    {
        if (conn.role == null || request.fileId == string.Empty)
        {
            conn.Reply(1902, ErrServer, null);
            return;
        }
        conn.role.photos.Add(request.fileId);
        conn.Reply(1902, 0, Back(1902, request));
    }

    /// <summary>1903: the photo leaves the wall, and the head if it was the head.</summary>
    private void DeleteDiyPicId(LobbyConnection conn, C2GSDeleteDiyPicIdAsk request)
    {
        if (conn.role == null || !conn.role.photos.Remove(request.diyPicId))
        {
            conn.Reply(1903, ErrServer, null);
            return;
        }
        if (conn.role.cosDiyPicId == request.diyPicId)
        {
            conn.role.cosDiyPicId = string.Empty;
            PushRoleInfo(conn);
        }
        conn.Reply(1903, 0, Back(1903, request));
    }
}
