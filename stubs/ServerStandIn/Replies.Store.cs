// Stands in for the game server's store and payment: item shop purchases and the product list.
using System.Collections.Generic;
using SoyEngine;

/// <summary>
/// The item shop sells the rows of the game's own itemShop table at their price: cost type 1 in
/// coins, any other in diamonds, as the store window shows them. A purchase the role cannot
/// afford is refused with its errorCode.csv row; a bought one is paid, its items (the row's type
/// is the item id, a unit its num) go to the role's package, it is answered and followed by a
/// 29 push of the whole role (PushRoleInfo). Products are the stand-in's own price list; no
/// payment is ever taken, so buying one never reaches the role.
/// </summary>
public partial class Replies
{
    // errorCode.csv rows for a purchase the role cannot pay for.
    private const int ErrCoinLess = 10001;
    private const int ErrRmbLess = 10002;

    private Dictionary<int, ItemShopStaticVO> mItemShopTable;
    // itemShop.csv's num column by row id: the items a unit gives (the client does not read it).
    private Dictionary<int, KeyValuePair<int, int>> mItemShopNums;

    private void BuyItemShop(LobbyConnection conn, C2GSBuyItemShopAsk request)
    {
        ReadTableOnce(ref mItemShopTable, "itemShop", ItemShopStaticVO.Parse, vo => vo.id);
        ReadTableOnce(ref mItemShopNums, "itemShop", (csv, i) => new KeyValuePair<int, int>(int.Parse(csv.GetTableValue(i, "id")), int.Parse(csv.GetTableValue(i, "num"))), kv => kv.Key);
        ItemShopStaticVO row;
        if (!mItemShopTable.TryGetValue(request.id, out row) || request.num <= 0)
        {
            conn.Reply(2302, ErrServer, null);
            return;
        }
        StandInRole role = conn.role;
        if (!Pay(conn, 2302, row.costType == 1, row.price * request.num))
        {
            return;
        }
        int num = request.num * mItemShopNums[row.id].Value;
        if (!SocialItemBought(role, row.type, num))
        {
            AddItem(role, row.type, num);
        }
        conn.Reply(2302, 0, Back(2302, request));
        PushRoleInfo(conn);
    }

    /// <summary>Diamond packs for money: title, price in yuan and its icon, one id for every channel.</summary>
    private void ProdutionList(LobbyConnection conn, IRemoteSender request)
    {
        GS2CProdutionListBack back = (GS2CProdutionListBack)Back(997, request);
        back.productions.Add(new StProduction(1, "rmb60", "rmb60", "rmb60", "60 diamonds", "A handful of diamonds", "6", 1));
        back.productions.Add(new StProduction(2, "rmb300", "rmb300", "rmb300", "300 diamonds", "A bag of diamonds", "30", 2));
        back.productions.Add(new StProduction(3, "rmb980", "rmb980", "rmb980", "980 diamonds", "A chest of diamonds", "98", 3));
        conn.Reply(997, 0, back);
    }
}
