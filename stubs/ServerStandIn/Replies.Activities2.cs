// Stands in for the game server's chests and seven-day sign.
using System.Collections.Generic;
using SoyEngine;

/// <summary>
/// A magicBox chest is paid at its price (type 0 in coins, 1 in diamonds) and opens to the
/// stand-in's own draw: a coin chest to coins and diamonds, a diamond chest to coins and the first
/// one-star ball of the ball table the role does not own (diamonds when it owns them all). Rewards reach
/// the role, followed by a 29 push of the whole role (PushRoleInfo).
/// </summary>
public partial class Replies
{
    // What a chest holds besides a ball.
    private const int CoinChestCoins = 300;
    private const int CoinChestRmb = 5;
    private const int RmbChestCoins = 1000;
    private const int RmbChestRmb = 20;

    private List<BallSaticVO> mBallTable;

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
        if (row.type == 0 ? role.coin < row.price : role.rmb < row.price)
        {
            conn.Reply(1303, row.type == 0 ? ErrCoinLess : ErrRmbLess, null);
            return;
        }
        if (row.type == 0)
        {
            role.coin -= row.price;
        }
        else
        {
            role.rmb -= row.price;
        }

        List<StMagicBoxInfo> items = new List<StMagicBoxInfo>();
        if (row.type == 0)
        {
            items.Add(new StMagicBoxInfo(2, 0, CoinChestCoins));
            items.Add(new StMagicBoxInfo(3, 0, CoinChestRmb));
        }
        else
        {
            items.Add(new StMagicBoxInfo(2, 0, RmbChestCoins));
            if (mBallTable == null)
            {
                mBallTable = ReadTable("ball", BallSaticVO.Parse);
            }
            BallSaticVO ball = mBallTable.Find(b => b.star == 1 && !BallsOf(role).Contains(b.id));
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
            reward.num = item.num;
            GiveReward(role, reward);
        }
        GS2CBuyMagicBoxBack back = (GS2CBuyMagicBoxBack)Back(1303, request);
        back.items = items;
        conn.Reply(1303, 0, back);
        PushRoleInfo(conn);
    }
}
