// Stands in for the game server's roles, equipment, item package and evolve answers.
using System.Collections.Generic;
using SoyEngine;

/// <summary>
/// What a role owns, by role id: a new role starts with its ball (picture) and its equip, owned
/// for ever, one seed and four gold dust (ids the CSV tables hold). Items are bought in the store
/// (2302), sold at their salecoin (302), composed by their heChengDic (1103) and used up by an
/// evolve (1102, the ball's requireDic and coin: the next ball takes the old one's place) or a
/// hatch (1104, the egg's requireDic: the chain's next ball is given).
/// </summary>
public partial class Replies
{
    private Dictionary<long, List<int>> mBallsByRole = new Dictionary<long, List<int>>();
    private Dictionary<long, List<int>> mEquipsByRole = new Dictionary<long, List<int>>();
    private Dictionary<long, Dictionary<int, int>> mItemsByRole = new Dictionary<long, Dictionary<int, int>>();

    /// <summary>
    /// The owned balls and equips go in the role's StRole (RoleInfo, 5), with what the info page
    /// keeps: the location hidden or shown, the battles won and the coins the next share pays.
    /// </summary>
    private void OwnedOfRole(StRole st, StandInRole role)
    {
        st.headPicId = BallItems(role);
        st.equips = EquipItems(role);
        st.ipState = role.ipState;
        st.winCount = role.winCount;
        st.shareCoinCount = ShareCoinOf(role);
    }

    private List<int> BallsOf(StandInRole role)
    {
        if (!mBallsByRole.ContainsKey(role.roleId))
        {
            mBallsByRole[role.roleId] = new List<int> { role.picId };
        }
        return mBallsByRole[role.roleId];
    }

    private List<int> EquipsOf(StandInRole role)
    {
        if (!mEquipsByRole.ContainsKey(role.roleId))
        {
            mEquipsByRole[role.roleId] = new List<int> { role.currentEquipId };
        }
        return mEquipsByRole[role.roleId];
    }

    private Dictionary<int, int> ItemsOf(StandInRole role)
    {
        if (!mItemsByRole.ContainsKey(role.roleId))
        {
            mItemsByRole[role.roleId] = new Dictionary<int, int> { { 1, 1 }, { 2, 4 } };
        }
        return mItemsByRole[role.roleId];
    }

    /// <summary>An owned ball, or -1 for a random picture.</summary>
    private void ChangePic(LobbyConnection conn, C2GSChangePicAsk request)
    {
        if (request.picId != -1 && !BallsOf(conn.role).Contains(request.picId))
        {
            conn.Reply(8, ErrServer, null);
            return;
        }
        conn.role.picId = request.picId;
        conn.Reply(8, 0, Back(8, request));
    }

    /// <summary>An owned equip, or -1 for none.</summary>
    private void ChangeEquip(LobbyConnection conn, C2GSChangeEquipAsk request)
    {
        if (request.equipId != -1 && !EquipsOf(conn.role).Contains(request.equipId))
        {
            conn.Reply(211, ErrServer, null);
            return;
        }
        conn.role.currentEquipId = request.equipId;
        conn.Reply(211, 0, Back(211, request));
    }

    private void RefreshEquips(LobbyConnection conn, IRemoteSender request)
    {
        GS2CRefreshEquipsBack back = (GS2CRefreshEquipsBack)Back(30, request);
        back.equips = EquipItems(conn.role);
        conn.Reply(30, 0, back);
    }

    private void RefreshCharacter(LobbyConnection conn, IRemoteSender request)
    {
        GS2CRefreshCharacterBack back = (GS2CRefreshCharacterBack)Back(31, request);
        back.headIds = BallItems(conn.role);
        conn.Reply(31, 0, back);
    }

    private void GetItemPackage(LobbyConnection conn, IRemoteSender request)
    {
        GS2CGetItemPackageBack back = (GS2CGetItemPackageBack)Back(1101, request);
        foreach (KeyValuePair<int, int> item in ItemsOf(conn.role))
        {
            back.itemList.Add(new StItemInfo(item.Key, item.Value));
        }
        conn.Reply(1101, 0, back);
    }

    // The game's own ball and item tables, read once.
    private Dictionary<int, BallSaticVO> mBallTable;
    private Dictionary<int, ItemStaticVO> mItemTable;

    private BallSaticVO Ball(int id)
    {
        ReadTableOnce(ref mBallTable, "ball", BallSaticVO.Parse, vo => vo.id);
        BallSaticVO ball;
        mBallTable.TryGetValue(id, out ball);
        return ball;
    }

    private ItemStaticVO Item(int id)
    {
        ReadTableOnce(ref mItemTable, "item", ItemStaticVO.Parse, vo => vo.id);
        ItemStaticVO item;
        mItemTable.TryGetValue(id, out item);
        return item;
    }

    /// <summary>Adds num of an item to the role's package (a store purchase, a reward).</summary>
    private void AddItem(StandInRole role, int id, int num)
    {
        Dictionary<int, int> items = ItemsOf(role);
        int has;
        items.TryGetValue(id, out has);
        items[id] = has + num;
    }

    /// <summary>Whether the role holds every count of need.</summary>
    private bool HasItems(StandInRole role, Dictionary<int, int> need)
    {
        Dictionary<int, int> items = ItemsOf(role);
        foreach (KeyValuePair<int, int> cost in need)
        {
            int has;
            if (!items.TryGetValue(cost.Key, out has) || has < cost.Value)
            {
                return false;
            }
        }
        return true;
    }

    private void TakeItems(StandInRole role, Dictionary<int, int> need)
    {
        Dictionary<int, int> items = ItemsOf(role);
        foreach (KeyValuePair<int, int> cost in need)
        {
            items[cost.Key] -= cost.Value;
            if (items[cost.Key] <= 0)
            {
                items.Remove(cost.Key);
            }
        }
    }

    /// <summary>302: takes count of the item and pays its salecoin for each.</summary>
    private void SellItem(LobbyConnection conn, C2GSSellItemAsk request)
    {
        ItemStaticVO item = Item(request.itemId);
        if (item == null || request.count <= 0 || !HasItems(conn.role, new Dictionary<int, int> { { request.itemId, request.count } }))
        {
            conn.Reply(302, ErrorCode.SELL_ERROR, null);
            return;
        }
        TakeItems(conn.role, new Dictionary<int, int> { { request.itemId, request.count } });
        conn.role.coin += (long)item.salecoin * request.count;
        conn.Reply(302, 0, Back(302, request));
        PushRoleInfo(conn);
    }

    /// <summary>
    /// 1102: an owned ball with a next one; its requireDic items and its coin are used up and the
    /// next ball takes its place.
    /// </summary>
    private void EvoLution(LobbyConnection conn, C2GSEvoLutionAsk request)
    {
        StandInRole role = conn.role;
        BallSaticVO ball = Ball(request.id);
        if (ball == null || !BallsOf(role).Contains(ball.id) || ball.nextId == -1)
        {
            conn.Reply(1102, ErrorCode.MAXLEVEL_PIC, null);
            return;
        }
        if (role.coin < ball.coin)
        {
            conn.Reply(1102, ErrCoinLess, null);
            return;
        }
        if (!HasItems(role, ball.requireDic))
        {
            conn.Reply(1102, ErrorCode.UPGRADE_NOT_ENOUGH, null);
            return;
        }
        TakeItems(role, ball.requireDic);
        role.coin -= ball.coin;
        List<int> balls = BallsOf(role);
        balls[balls.IndexOf(ball.id)] = ball.nextId;
        if (role.picId == ball.id)
        {
            role.picId = ball.nextId;
        }
        conn.Reply(1102, 0, Back(1102, request));
        PushRoleInfo(conn);
    }

    /// <summary>
    /// 1103: one of the item, made from its heChengDic for its coin (what CostComposePop shows);
    /// the answer holds the new count.
    /// </summary>
    private void GetHechengItem(LobbyConnection conn, C2GSGetHechengItemAsk request)
    {
        ItemStaticVO item = Item(request.id);
        if (item == null || item.heChengDic.Count == 0 || !HasItems(conn.role, item.heChengDic))
        {
            conn.Reply(1103, ErrorCode.UPGRADE_NOT_ENOUGH, null);
            return;
        }
        if (!Pay(conn, 1103, true, item.coin))
        {
            return;
        }
        TakeItems(conn.role, item.heChengDic);
        AddItem(conn.role, item.id, 1);
        conn.Reply(1103, 0, new GS2CGetHechengItemBack(new StItemInfo(item.id, ItemsOf(conn.role)[item.id])));
        PushRoleInfo(conn);
    }

    /// <summary>
    /// 1104: the first (0-star) ball of a chain no ball of which is owned hatches into the chain's
    /// next ball, using up its requireDic items.
    /// </summary>
    private void ComposeSkin(LobbyConnection conn, C2GSComposeSkin request)
    {
        StandInRole role = conn.role;
        BallSaticVO egg = Ball(request.id);
        if (egg == null || egg.nextId == -1 || BallsOf(role).Exists(id => Ball(id).baseId == egg.baseId))
        {
            conn.Reply(1104, ErrorCode.HAS_PIC, null);
            return;
        }
        if (!HasItems(role, egg.requireDic))
        {
            conn.Reply(1104, ErrorCode.UPGRADE_NOT_ENOUGH, null);
            return;
        }
        TakeItems(role, egg.requireDic);
        BallsOf(role).Add(egg.nextId);
        conn.Reply(1104, 0, Back(1104, request));
        PushRoleInfo(conn);
    }
}
