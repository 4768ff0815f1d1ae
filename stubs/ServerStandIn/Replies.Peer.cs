// Stands in for the game server's reach to other players: the live connection of each logged-in role.
using System.Collections.Generic;

/// <summary>
/// A role is online from its login (or the role made on a connection) until that connection
/// closes; one that enters its battle room is reached on the room's connection from then on.
/// Pushes a player gets from another player go to the connection kept here. A login of a role
/// that is online on another connection expires that session (28): the older connection is no
/// longer the role's.
/// </summary>
public partial class Replies
{
    // The roomType a row or card shows for a role online outside a room (ERoomType.kx, idle).
    private const int RoomIdle = 3;

    private Dictionary<StandInRole, LobbyConnection> mConns = new Dictionary<StandInRole, LobbyConnection>();

    /// <summary>The connection's role is reached on it from now on; a role it held before is not.</summary>
    private void Online(LobbyConnection conn)
    {
        foreach (KeyValuePair<StandInRole, LobbyConnection> live in new List<KeyValuePair<StandInRole, LobbyConnection>>(mConns))
        {
            if (live.Value == conn && live.Key != conn.role)
            {
                mConns.Remove(live.Key);
            }
        }
        if (conn.role != null)
        {
            mConns[conn.role] = conn;
        }
    }

    /// <summary>The connection closed: its role is offline unless it logged in again elsewhere.</summary>
    public void Offline(LobbyConnection conn)
    {
        LobbyConnection live;
        if (conn.role != null && mConns.TryGetValue(conn.role, out live) && live == conn)
        {
            mConns.Remove(conn.role);
        }
    }

    /// <summary>
    /// The role logs in on conn: a connection it is online on elsewhere hears its session expired
    /// (28) and no longer acts for it.
    /// </summary>
    private void ExpireElsewhere(LobbyConnection conn, StandInRole role)
    {
        LobbyConnection older;
        if (role == null || !mConns.TryGetValue(role, out older) || older == conn)
        {
            return;
        }
        PushTo(role, 28, Back(28, null));
        older.role = null;
        mConns.Remove(role);
    }

    private bool IsOnline(StandInRole role)
    {
        return mConns.ContainsKey(role);
    }

    /// <summary>What rows and cards show as the role's room: its battle room's type, idle when online, else -1 (offline).</summary>
    private int RoomTypeOf(StandInRole role)
    {
        BattleRoom room = RoomOfRole(role);
        if (room != null)
        {
            return room.roomType;
        }
        return IsOnline(role) ? RoomIdle : (int)ERoomType.lx;
    }
}
