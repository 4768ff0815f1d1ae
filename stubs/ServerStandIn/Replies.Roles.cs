// Stands in for the game server's roles, equipment, item package and evolve answers.
using System.Collections.Generic;
using SoyEngine;

/// <summary>
/// What a role owns, by role id: a new role starts with its ball (picture) and its equip, owned
/// for ever, and one of item 1 (ids the CSV tables hold).
/// </summary>
public partial class Replies
{
    private Dictionary<long, List<int>> mBallsByRole = new Dictionary<long, List<int>>();
    private Dictionary<long, List<int>> mEquipsByRole = new Dictionary<long, List<int>>();
    private Dictionary<long, Dictionary<int, int>> mItemsByRole = new Dictionary<long, Dictionary<int, int>>();

    /// <summary>The owned balls and equips go in the role's StRole (RoleInfo, 5).</summary>
    private void OwnedOfRole(StRole st, StandInRole role)
    {
        st.headPicId = OwnedList(BallsOf(role));
        st.equips = EquipItems(role);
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
            mItemsByRole[role.roleId] = new Dictionary<int, int> { { 1, 1 } };
        }
        return mItemsByRole[role.roleId];
    }

    /// <summary>Day and num -1: owned for ever.</summary>
    private static List<StItem> OwnedList(List<int> ids)
    {
        List<StItem> list = new List<StItem>();
        foreach (int id in ids)
        {
            list.Add(new StItem(id, -1, -1));
        }
        return list;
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
        back.headIds = OwnedList(BallsOf(conn.role));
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
}
