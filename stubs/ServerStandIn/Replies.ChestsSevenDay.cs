// Stands in for the game server's chests and seven-day sign.
using System;
using System.Collections.Generic;
using SoyEngine;

/// <summary>
/// A magicBox chest is paid at its price (type 0 in coins, 1 in diamonds) and opens to the
/// stand-in's own draw: a coin chest to coins and items, a diamond chest to coins and the first
/// one-star ball of the ball table the role does not own (diamonds when it owns them all).
/// Rewards reach the role, followed by a 29 push of the whole role (PushRoleInfo).
/// The seven-day sign: a role takes one day of seven a calendar day, each with its sign row's
/// rewards and, on its first round (fristFlag 0), the row's first rewards too; after a login
/// the stand-in pushes 1501 while today's day is still to take, which opens SevenDayPop.
/// </summary>
public partial class Replies
{
    // What a chest holds besides a ball: coins, and for the coin chest items of the item table.
    private const int CoinChestCoins = 300;
    private const int CoinChestItem = 2, CoinChestItems = 2;
    private const int RmbChestCoins = 1000;
    private const int RmbChestRmb = 20;
    private const int SevenDays = 7;

    private List<BallSaticVO> mChestBallTable;

    // Seven-day sign days taken, by role.
    private Dictionary<StandInRole, List<DateTime>> mSevenDaysTaken = new Dictionary<StandInRole, List<DateTime>>();
    private Dictionary<int, SevenStaticVO> mSevenTable;

    private void BuyMagicBox(LobbyConnection conn, C2GSBuyMagicBoxAsk request)
    {
        LoadActivityTables();
        StandInRole role = conn.role;
        ChestStaticVO row = mChestTable.Find(c => c.id == request.state);
        if (row == null)
        {
            conn.Reply(1303, ErrServer, null);
            return;
        }
        if (!Pay(conn, 1303, row.type == 0, row.price))
        {
            return;
        }

        List<StMagicBoxInfo> items = new List<StMagicBoxInfo>();
        if (row.type == 0)
        {
            items.Add(new StMagicBoxInfo(2, 0, CoinChestCoins));
            items.Add(new StMagicBoxInfo(1, CoinChestItem, CoinChestItems));
        }
        else
        {
            items.Add(new StMagicBoxInfo(2, 0, RmbChestCoins));
            if (mChestBallTable == null)
            {
                mChestBallTable = ReadTable("ball", BallSaticVO.Parse);
            }
            BallSaticVO ball = mChestBallTable.Find(b => b.star == 1 && !BallsOf(role).Contains(b.id));
            if (ball == null)
            {
                items.Add(new StMagicBoxInfo(3, 0, RmbChestRmb));
            }
            else
            {
                BallsOf(role).Add(ball.id);
                items.Add(new StMagicBoxInfo(0, ball.id, 1));
            }
        }
        foreach (StMagicBoxInfo item in items)
        {
            RewardDropVO reward = new RewardDropVO();
            reward.type = item.type;
            reward.id = item.id;
            reward.num = item.num;
            GiveReward(role, reward);
        }
        GS2CBuyMagicBoxBack back = (GS2CBuyMagicBoxBack)Back(1303, request);
        back.items = items;
        conn.Reply(1303, 0, back);
        PushRoleInfo(conn);
    }

    /// <summary>
    /// The role's sign day (the days taken, and today when it is still to take), today taken (1)
    /// or not (0), and the days left to take.
    /// </summary>
    private GS2CGetSignBack SevenDaySign(StandInRole role)
    {
        List<DateTime> taken = ListOf(mSevenDaysTaken, role);
        bool today = taken.Contains(DateTime.Today);
        GS2CGetSignBack back = (GS2CGetSignBack)Back(1501, null);
        back.day = today || taken.Count == SevenDays ? taken.Count : taken.Count + 1;
        back.state = today || taken.Count == SevenDays ? 1 : 0;
        back.fristFlag = 0;
        back.days = SevenDays - taken.Count;
        return back;
    }

    private void GetSign(LobbyConnection conn, IRemoteSender request)
    {
        conn.Reply(1501, 0, SevenDaySign(conn.role));
    }

    /// <summary>After a login: 1501 while the role has a day of the seven to take today.</summary>
    private void PushSevenDaySign(LobbyConnection conn)
    {
        List<DateTime> taken = ListOf(mSevenDaysTaken, conn.role);
        if (taken.Count < SevenDays && !taken.Contains(DateTime.Today))
        {
            conn.Push(1501, 0, SevenDaySign(conn.role));
        }
    }

    /// <summary>Takes today's day once, with its sign row's rewards and first rewards.</summary>
    private void GetSignReward(LobbyConnection conn, IRemoteSender request)
    {
        List<DateTime> taken = ListOf(mSevenDaysTaken, conn.role);
        if (taken.Count >= SevenDays || taken.Contains(DateTime.Today))
        {
            conn.Reply(1502, ErrServer, null);
            return;
        }
        ReadTableOnce(ref mSevenTable, "sign", SevenStaticVO.Parse, vo => vo.id);
        taken.Add(DateTime.Today);
        SevenStaticVO row = mSevenTable[taken.Count];
        foreach (RewardDropVO reward in row.rewardList)
        {
            GiveReward(conn.role, reward);
        }
        foreach (RewardDropVO reward in row.firstRewardList)
        {
            GiveReward(conn.role, reward);
        }
        conn.Reply(1502, 0, Back(1502, request));
        PushRoleInfo(conn);
    }
}
