// Stands in for the game server's activities: daily and cumulative sign, chests, first-recharge reward, ads.
using System;
using System.Collections.Generic;
using System.IO;
using SoyEngine;

/// <summary>
/// The daily sign runs on this month's calendar: today may be taken once, earlier days not taken
/// may be made up for diamonds, and the days taken this month count towards the cumulative
/// rewards (day -1 of signCountReward stands for the whole month). Rewards come from the game's
/// own tables (newSign, signCountReward) and go to the role's coins and diamonds, followed by a 29
/// push of the whole role (PushRoleInfo). Ads: 2503 hands out a sign, 2502 counts a watch
/// whose MD5 matches it.
/// </summary>
public partial class Replies
{
    // What one watched ad pays, and how many pay.
    private const int AdReward = 10;
    private const int AdMaxCount = 5;
    // The diamonds a make-up sign costs.
    private const int RetroactiveSignPrice = 10;

    // Sign days taken, by role.
    private Dictionary<StandInRole, List<DateTime>> mSignDays = new Dictionary<StandInRole, List<DateTime>>();
    // Cumulative rewards taken this month (their signCountReward day), by role.
    private Dictionary<StandInRole, List<int>> mSignCountTaken = new Dictionary<StandInRole, List<int>>();
    private Dictionary<long, int> mAdsWatched = new Dictionary<long, int>();
    private Dictionary<long, string> mAdSigns = new Dictionary<long, string>();

    private Dictionary<int, DailySignStaticVO> mDailySignTable;
    private List<SignCountStaticVO> mSignCountTable;
    private List<ChestStaticVO> mChestTable;

    private void LoadActivityTables()
    {
        if (mDailySignTable != null)
        {
            return;
        }
        mDailySignTable = new Dictionary<int, DailySignStaticVO>();
        foreach (DailySignStaticVO vo in ReadTable("newSign", DailySignStaticVO.Parse))
        {
            mDailySignTable[vo.day] = vo;
        }
        mSignCountTable = ReadTable("signCountReward", SignCountStaticVO.Parse);
        mChestTable = ReadTable("magicBox", ChestStaticVO.Parse);
    }

    /// <summary>The days of this month the role has taken.</summary>
    private List<int> SignDaysThisMonth(StandInRole role)
    {
        DateTime now = DateTime.Now;
        List<int> days = new List<int>();
        foreach (DateTime d in ListOf(mSignDays, role))
        {
            if (d.Year == now.Year && d.Month == now.Month)
            {
                days.Add(d.Day);
            }
        }
        return days;
    }

    /// <summary>Coins (type 2), diamonds (type 3) and items (type 1) go to the role; other reward types are not kept.</summary>
    private void GiveReward(StandInRole role, RewardDropVO reward)
    {
        if (reward.type == 2)
        {
            role.coin += reward.num;
        }
        else if (reward.type == 3)
        {
            role.rmb += reward.num;
        }
        else if (reward.type == 1)
        {
            AddItem(role, reward.id, reward.num);
        }
    }

    /// <summary>This month's calendar: every day up to today, taken (1) or not (0); today last.</summary>
    private void GetNewSign(LobbyConnection conn, IRemoteSender request)
    {
        DateTime now = DateTime.Now;
        List<int> taken = SignDaysThisMonth(conn.role);
        GS2CGetNewSignBack back = (GS2CGetNewSignBack)Back(1503, request);
        back.price = RetroactiveSignPrice;
        back.month = now.Month;
        back.day = DateTime.DaysInMonth(now.Year, now.Month);
        for (int day = 1; day <= now.Day; day++)
        {
            back.signState.Add(new StNewSignInfo(day, taken.Contains(day) ? 1 : 0));
        }
        conn.Reply(1503, 0, back);
    }

    /// <summary>Takes today once, with today's newSign reward.</summary>
    private void GetNewSignReward(LobbyConnection conn, IRemoteSender request)
    {
        LoadActivityTables();
        DateTime today = DateTime.Today;
        if (SignDaysThisMonth(conn.role).Contains(today.Day))
        {
            conn.Reply(1504, ErrServer, null);
            return;
        }
        ListOf(mSignDays, conn.role).Add(today);
        DailySignStaticVO row;
        if (mDailySignTable.TryGetValue(today.Day, out row))
        {
            GiveReward(conn.role, row.reward);
        }
        GS2CGetNewSignRewardBack back = (GS2CGetNewSignRewardBack)Back(1504, request);
        back.day = today.Day;
        conn.Reply(1504, 0, back);
        PushRoleInfo(conn);
    }

    /// <summary>Makes up the first day of this month before today not taken, for diamonds.</summary>
    private void RetroactiveSign(LobbyConnection conn, IRemoteSender request)
    {
        LoadActivityTables();
        DateTime today = DateTime.Today;
        List<int> taken = SignDaysThisMonth(conn.role);
        int day = 1;
        while (day < today.Day && taken.Contains(day))
        {
            day++;
        }
        if (day >= today.Day || conn.role.rmb < RetroactiveSignPrice)
        {
            conn.Reply(1505, ErrServer, null);
            return;
        }
        conn.role.rmb -= RetroactiveSignPrice;
        ListOf(mSignDays, conn.role).Add(new DateTime(today.Year, today.Month, day));
        DailySignStaticVO row;
        if (mDailySignTable.TryGetValue(day, out row))
        {
            GiveReward(conn.role, row.reward);
        }
        GS2CRetroactiveSignBack back = (GS2CRetroactiveSignBack)Back(1505, request);
        back.price = RetroactiveSignPrice;
        back.day = day;
        conn.Reply(1505, 0, back);
        PushRoleInfo(conn);
    }

    /// <summary>The milestones reached this month, in table order: taken (1) or not (0).</summary>
    private List<StNewSignInfo> SignCountStates(StandInRole role, int count)
    {
        LoadActivityTables();
        DateTime now = DateTime.Now;
        List<int> taken = ListOf(mSignCountTaken, role);
        List<StNewSignInfo> states = new List<StNewSignInfo>();
        foreach (SignCountStaticVO row in mSignCountTable)
        {
            int need = row.day == -1 ? DateTime.DaysInMonth(now.Year, now.Month) : row.day;
            if (count >= need)
            {
                states.Add(new StNewSignInfo(row.day, taken.Contains(row.day) ? 1 : 0));
            }
        }
        return states;
    }

    private void GetSignCountInfo(LobbyConnection conn, IRemoteSender request)
    {
        int count = SignDaysThisMonth(conn.role).Count;
        GS2CGetSignCountInfoBack back = (GS2CGetSignCountInfoBack)Back(1506, request);
        back.day = count;
        back.countState = SignCountStates(conn.role, count);
        conn.Reply(1506, 0, back);
    }

    /// <summary>Takes a reached milestone once; the reply's day is the sign count, as 1506's.</summary>
    private void GetSignCountReward(LobbyConnection conn, C2GSGetSignCountRewardAsk request)
    {
        int count = SignDaysThisMonth(conn.role).Count;
        StNewSignInfo state = SignCountStates(conn.role, count).Find(s => s.day == request.day);
        if (state == null || state.state == 1)
        {
            conn.Reply(1507, ErrServer, null);
            return;
        }
        ListOf(mSignCountTaken, conn.role).Add(request.day);
        foreach (RewardDropVO reward in mSignCountTable.Find(r => r.day == request.day).rewards)
        {
            GiveReward(conn.role, reward);
        }
        GS2CGetSignCountRewardBack back = (GS2CGetSignCountRewardBack)Back(1507, request);
        back.day = count;
        back.countState = SignCountStates(conn.role, count);
        conn.Reply(1507, 0, back);
        PushRoleInfo(conn);
    }

    /// <summary>Every magicBox chest, none owned and none bought yet.</summary>
    private void GetMagicBox(LobbyConnection conn, IRemoteSender request)
    {
        LoadActivityTables();
        GS2CGetMagicBoxBack back = (GS2CGetMagicBoxBack)Back(1302, request);
        foreach (ChestStaticVO row in mChestTable)
        {
            back.buyInfo.Add(new StMagicBoxBuyInfo(row.id, 0, 0));
        }
        conn.Reply(1302, 0, back);
    }

    /// <summary>What a first recharge gives.</summary>
    private void GetFristReward(LobbyConnection conn, IRemoteSender request)
    {
        GS2CGetFristRewardBack back = (GS2CGetFristRewardBack)Back(1305, request);
        back.reward.Add(new StMagicBoxInfo(3, 0, 100));
        back.reward.Add(new StMagicBoxInfo(2, 0, 1000));
        conn.Reply(1305, 0, back);
    }

    private int AdsWatched(StandInRole role)
    {
        int count;
        return role != null && mAdsWatched.TryGetValue(role.roleId, out count) ? count : 0;
    }

    /// <summary>A fresh sign for the next watch.</summary>
    private void GetAdvertisementSign(LobbyConnection conn, IRemoteSender request)
    {
        GS2CGetAdvertisementSignBack back = (GS2CGetAdvertisementSignBack)Back(2503, request);
        back.sign = Guid.NewGuid().ToString("N");
        mAdSigns[conn.role.roleId] = back.sign;
        conn.Reply(2503, 0, back);
    }

    /// <summary>
    /// Counts the watch when its sign is the MD5 of "roleId_time_sign" for the last sign handed
    /// out (each sign pays once) and the role has watches left; pays AdReward diamonds.
    /// </summary>
    private void AdvertisementWatched(LobbyConnection conn, C2GSAdvertisementWatchedAsk request)
    {
        StandInRole role = conn.role;
        string sign;
        int count = AdsWatched(role);
        if (!mAdSigns.TryGetValue(role.roleId, out sign) || count >= AdMaxCount
            || MyTools.GetMD5(role.roleId + "_" + request.time + "_" + sign) != request.sign)
        {
            conn.Reply(2502, ErrServer, null);
            return;
        }
        mAdSigns.Remove(role.roleId);
        mAdsWatched[role.roleId] = ++count;
        role.rmb += AdReward;
        GS2CAdvertisementWatchedBack back = (GS2CAdvertisementWatchedBack)Back(2502, request);
        back.count = count;
        conn.Reply(2502, 0, back);
        PushRoleInfo(conn);
    }
}
