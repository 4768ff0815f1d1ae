// Stands in for the game server's store: coin packs, spores, equipment and roles for sale, and the invite page.
using System;
using System.Collections.Generic;
using SoyEngine;

/// <summary>
/// Every price comes from the game's own tables (buyCoin, spore, equipShop, ball) in the currency
/// the row names; a purchase the role cannot pay for is refused with its errorCode.csv row
/// (ErrCoinLess, ErrRmbLess), a paid one changes the role and is followed by a 29 push of the
/// whole role (PushRoleInfo). A spore or ball with a time in its row is owned that many days
/// (a renewal adds them), -1 for ever; an equip comes with its row's num uses, -1 for ever.
/// The invite page (32) gives the role's own link on the resource host; no friend ever follows
/// it here, so what it earned stays 0.
/// </summary>
public partial class Replies
{
    /// <summary>The resource host's address ("http://127.0.0.1:port/"), for the invite links.</summary>
    public string inviteHost = string.Empty;

    private Dictionary<int, BuyCoinStaticVO> mBuyCoinTable;
    private Dictionary<int, SporeStaticVO> mSporeTable;
    private Dictionary<int, EquipStoreStaticVO> mEquipShopTable;
    // Spores owned, by role: spore id to the end of its time (DateTime.MaxValue for ever).
    private Dictionary<long, Dictionary<int, DateTime>> mSporesByRole = new Dictionary<long, Dictionary<int, DateTime>>();
    // Uses left of equips bought with a count, by role (an equip not here is owned for ever).
    private Dictionary<long, Dictionary<int, int>> mEquipUses = new Dictionary<long, Dictionary<int, int>>();
    // Balls bought for a time, by role: ball id to the end of its time.
    private Dictionary<long, Dictionary<int, DateTime>> mBallEnds = new Dictionary<long, Dictionary<int, DateTime>>();

    /// <summary>A coin pack of the buyCoin table: its rmbNum diamonds for its coinNum coins.</summary>
    private void BuyCoin(LobbyConnection conn, C2GSBuyCoinAsk request)
    {
        ReadTableOnce(ref mBuyCoinTable, "buyCoin", BuyCoinStaticVO.Parse, vo => vo.id);
        BuyCoinStaticVO row;
        if (!mBuyCoinTable.TryGetValue(request.id, out row))
        {
            conn.Reply(1301, ErrServer, null);
            return;
        }
        if (!Pay(conn, 1301, false, row.rmbNum))
        {
            return;
        }
        conn.role.coin += row.coinNum;
        conn.Reply(1301, 0, Back(1301, request));
        PushRoleInfo(conn);
    }

    private static Dictionary<int, V> Of<V>(Dictionary<long, Dictionary<int, V>> byRole, StandInRole role)
    {
        if (!byRole.ContainsKey(role.roleId))
        {
            byRole[role.roleId] = new Dictionary<int, V>();
        }
        return byRole[role.roleId];
    }

    /// <summary>Takes price from the role in coins (coin true) or diamonds; false, with the error replied, when it cannot pay.</summary>
    private static bool Pay(LobbyConnection conn, int msgId, bool coin, long price)
    {
        StandInRole role = conn.role;
        if (coin ? role.coin < price : role.rmb < price)
        {
            conn.Reply(msgId, coin ? ErrCoinLess : ErrRmbLess, null);
            return false;
        }
        if (coin)
        {
            role.coin -= price;
        }
        else
        {
            role.rmb -= (int)price;
        }
        return true;
    }

    /// <summary>The end of a time of days from the time still owned (or now), DateTime.MaxValue for -1.</summary>
    private static DateTime Extend(Dictionary<int, DateTime> ends, int id, int days)
    {
        DateTime end;
        DateTime from = ends.TryGetValue(id, out end) && end > DateTime.Now ? end : DateTime.Now;
        return days == -1 || end == DateTime.MaxValue ? DateTime.MaxValue : from.AddDays(days);
    }

    /// <summary>An owned spore as the client reads it: its id and the seconds left, "-1" for ever.</summary>
    private static StSporeInfo SporeInfo(int id, DateTime end)
    {
        return new StSporeInfo(id, end == DateTime.MaxValue ? "-1" : ((int)(end - DateTime.Now).TotalSeconds).ToString());
    }

    /// <summary>2101: the spores the role owns whose time has not run out.</summary>
    private void GetSporePackage(LobbyConnection conn, IRemoteSender request)
    {
        GS2CGetSporePackageBack back = (GS2CGetSporePackageBack)Back(2101, request);
        foreach (KeyValuePair<int, DateTime> spore in Of(mSporesByRole, conn.role))
        {
            if (spore.Value > DateTime.Now)
            {
                back.spores.Add(SporeInfo(spore.Key, spore.Value));
            }
        }
        conn.Reply(2101, 0, back);
    }

    /// <summary>2103: a spore row for sale (coinType 0 coins, 1 diamonds) at its price, for its time.</summary>
    private void BuySpore(LobbyConnection conn, C2GSBuySporeAsk request)
    {
        ReadTableOnce(ref mSporeTable, "spore", SporeStaticVO.Parse, vo => vo.id);
        SporeStaticVO row;
        Dictionary<int, DateTime> owned = Of(mSporesByRole, conn.role);
        DateTime end;
        if (!mSporeTable.TryGetValue(request.sporeId, out row) || row.coinType == -1
            || (owned.TryGetValue(row.id, out end) && end == DateTime.MaxValue))
        {
            conn.Reply(2103, ErrServer, null);
            return;
        }
        if (!Pay(conn, 2103, row.coinType == 0, row.price))
        {
            return;
        }
        owned[row.id] = Extend(owned, row.id, row.time);
        GS2CBuySporeBack back = (GS2CBuySporeBack)Back(2103, request);
        back.spore = SporeInfo(row.id, owned[row.id]);
        conn.Reply(2103, 0, back);
        PushRoleInfo(conn);
    }

    /// <summary>2102: wears an owned spore whose time has not run out.</summary>
    private void ChangeSpore(LobbyConnection conn, C2GSChangeSporeAsk request)
    {
        DateTime end;
        if (!Of(mSporesByRole, conn.role).TryGetValue(request.sporeId, out end) || end <= DateTime.Now)
        {
            conn.Reply(2102, ErrServer, null);
            return;
        }
        conn.role.sporeId = request.sporeId;
        conn.Reply(2102, 0, Back(2102, request));
        PushRoleInfo(conn);
    }

    /// <summary>The role's equips as the client reads them: uses left, or -1 for ever.</summary>
    private List<StItem> EquipItems(StandInRole role)
    {
        List<StItem> list = new List<StItem>();
        Dictionary<int, int> uses = Of(mEquipUses, role);
        foreach (int id in EquipsOf(role))
        {
            list.Add(new StItem(id, -1, uses.ContainsKey(id) ? uses[id] : -1));
        }
        return list;
    }

    /// <summary>
    /// 300: an equipShop row for sale (type 1 coins, 0 diamonds) from its getLV; it adds its num
    /// uses, or is owned for ever with num -1. An equip owned for ever is not sold again.
    /// </summary>
    private void BuyEquip(LobbyConnection conn, C2GSBuyEquipAsk request)
    {
        ReadTableOnce(ref mEquipShopTable, "equipShop", EquipStoreStaticVO.Parse, vo => vo.itemId);
        EquipStoreStaticVO row;
        Dictionary<int, int> uses = Of(mEquipUses, conn.role);
        List<int> owned = EquipsOf(conn.role);
        if (!mEquipShopTable.TryGetValue(request.equipId, out row) || row.type == -1 || conn.role.lv < row.getLV
            || (owned.Contains(row.itemId) && !uses.ContainsKey(row.itemId)))
        {
            conn.Reply(300, ErrServer, null);
            return;
        }
        if (!Pay(conn, 300, row.type == 1, row.type == 1 ? row.costCoin : row.costRMB))
        {
            return;
        }
        if (!owned.Contains(row.itemId))
        {
            owned.Add(row.itemId);
        }
        if (row.num == -1)
        {
            uses.Remove(row.itemId);
        }
        else
        {
            uses[row.itemId] = (uses.ContainsKey(row.itemId) ? uses[row.itemId] : 0) + row.num;
        }
        conn.Reply(300, 0, Back(300, request));
        PushRoleInfo(conn);
    }

    /// <summary>The role's balls as the client reads them: days left of one bought for a time, or -1 for ever.</summary>
    private List<StItem> BallItems(StandInRole role)
    {
        List<StItem> list = new List<StItem>();
        Dictionary<int, DateTime> ends = Of(mBallEnds, role);
        foreach (int id in BallsOf(role))
        {
            list.Add(new StItem(id, ends.ContainsKey(id) ? (int)Math.Ceiling((ends[id] - DateTime.Now).TotalDays) : -1, -1));
        }
        return list;
    }

    /// <summary>
    /// 301: a ball the store or RoleGetWayPop sells (drop 3 or 0; costType 1 coins, 0 diamonds) at its cost, for its
    /// time in days or for ever (-1). A ball owned for ever is not sold again.
    /// </summary>
    private void BuyPic(LobbyConnection conn, C2GSBuyPicAsk request)
    {
        BallSaticVO row = Ball(request.picId);
        List<int> owned = BallsOf(conn.role);
        Dictionary<int, DateTime> ends = Of(mBallEnds, conn.role);
        if (row == null || (!row.drop.Contains(3) && !row.drop.Contains(0)) || (row.costType != 0 && row.costType != 1)
            || (owned.Contains(row.id) && !ends.ContainsKey(row.id)))
        {
            conn.Reply(301, ErrServer, null);
            return;
        }
        if (!Pay(conn, 301, row.costType == 1, row.cost))
        {
            return;
        }
        if (!owned.Contains(row.id))
        {
            owned.Add(row.id);
        }
        if (row.time == -1)
        {
            ends.Remove(row.id);
        }
        else
        {
            ends[row.id] = Extend(ends, row.id, row.time);
        }
        conn.Reply(301, 0, Back(301, request));
        PushRoleInfo(conn);
    }

    /// <summary>2301: the balls the role owns for a time, with the seconds left.</summary>
    private void GetNewPicList(LobbyConnection conn, IRemoteSender request)
    {
        GS2CGetNewPicListBack back = (GS2CGetNewPicListBack)Back(2301, request);
        foreach (KeyValuePair<int, DateTime> ball in Of(mBallEnds, conn.role))
        {
            back.picInfo.Add(new StNewPicInfo(ball.Key, Math.Max(0, (int)(ball.Value - DateTime.Now).TotalSeconds).ToString()));
        }
        conn.Reply(2301, 0, back);
    }

    /// <summary>32: what invitations earned today and in all, the friends who joined, and the role's link.</summary>
    private void GetShare(LobbyConnection conn, IRemoteSender request)
    {
        GS2CGetShareBack back = (GS2CGetShareBack)Back(32, request);
        back.dailyShare = "0";
        back.sumShare = "0";
        back.invitation = "0";
        back.myUri = inviteHost + "invite?roleId=" + conn.role.roleId;
        conn.Reply(32, 0, back);
    }
}
