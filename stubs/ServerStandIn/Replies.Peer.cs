// Stands in for the game server's reach to other players: the live connection of each logged-in role.
using System.Collections.Generic;

/// <summary>
/// A role is online from its login (or the role made on a connection) until that connection
/// closes; pushes a player gets from another player go to the connection kept here.
/// </summary>
public partial class Replies
{
    private Dictionary<StandInRole, LobbyConnection> mConns = new Dictionary<StandInRole, LobbyConnection>();

    /// <summary>The connection's role is reached on it from now on.</summary>
    private void Online(LobbyConnection conn)
    {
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
}
