// Stands in for the game server's store: coin packs, spores, equipment and roles for sale, and the invite page.
using System.Collections.Generic;
using SoyEngine;

/// <summary>
/// Every price comes from the game's own tables (buyCoin, spore, equipShop, ball) in the currency
/// the row names; a purchase the role cannot pay for is refused with its errorCode.csv row
/// (ErrCoinLess, ErrRmbLess), a paid one changes the role and is followed by a 29 push of the
/// whole role (PushRoleInfo).
/// </summary>
public partial class Replies
{
    private Dictionary<int, BuyCoinStaticVO> mBuyCoinTable;

    /// <summary>A coin pack of the buyCoin table: its rmbNum diamonds for its coinNum coins.</summary>
    private void BuyCoin(LobbyConnection conn, C2GSBuyCoinAsk request)
    {
        if (mBuyCoinTable == null)
        {
            mBuyCoinTable = new Dictionary<int, BuyCoinStaticVO>();
            foreach (BuyCoinStaticVO vo in ReadTable("buyCoin", BuyCoinStaticVO.Parse))
            {
                mBuyCoinTable[vo.id] = vo;
            }
        }
        BuyCoinStaticVO row;
        if (!mBuyCoinTable.TryGetValue(request.id, out row))
        {
            conn.Reply(1301, ErrServer, null);
            return;
        }
        if (conn.role.rmb < row.rmbNum)
        {
            conn.Reply(1301, ErrRmbLess, null);
            return;
        }
        conn.role.rmb -= row.rmbNum;
        conn.role.coin += row.coinNum;
        conn.Reply(1301, 0, Back(1301, request));
        PushRoleInfo(conn);
    }
}
