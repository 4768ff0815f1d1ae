// Stands in for the game server's record of one role in a battle room: its balls, its aim, its score, what its client has seen.
using System;
using System.Collections.Generic;

/// <summary>
/// A role in a room: a player with its balls, or a spectator (watched set) who sees the room as
/// the watched player does and has no balls. What its client was sent is kept, so each frame
/// tells it only what is new, changed or gone.
/// </summary>
public class RoomPlayer
{
    public StandInRole role;
    /// <summary>The connection that entered the room; null before EnterRoom.</summary>
    public LobbyConnection conn;
    /// <summary>A spectator's player; null for a player.</summary>
    public RoomPlayer watched;
    public List<StChangeBall> balls = new List<StChangeBall>();
    public float targetX;
    public float targetY;
    public bool moving = false;
    public int eat = 0;
    public int weightMax = 0;
    public int kills = 0;
    public int reborns = 0;
    public short lives = BattleRoom.VHLives;
    public bool dead = false;
    /// <summary>The ball's radius when it was eaten, which a reborn brings back.</summary>
    public short deadRadius = 0;
    public DateTime skillEndAt = DateTime.MinValue;
    public DateTime skillReadyAt = DateTime.MinValue;
    /// <summary>Speakers this role does not want to hear (2505).</summary>
    public HashSet<long> blocked = new HashSet<long>();

    public HashSet<short> seenBalls = new HashSet<short>();
    public HashSet<short> seenFoods = new HashSet<short>();
    public bool seenThorns = false;

    public RoomPlayer(StandInRole role)
    {
        this.role = role;
    }

    /// <summary>The player whose view this client gets: itself, or the one it watches.</summary>
    public RoomPlayer view
    {
        get { return watched ?? this; }
    }

    public int Weight()
    {
        int area = 0;
        for (int i = 0; i < balls.Count; i++)
        {
            area += balls[i].radius * balls[i].radius;
        }
        return area / 100;
    }

    /// <summary>Its client is told everything again (after BeginPlayBack, which clears the client's battle).</summary>
    public void Unseen()
    {
        seenBalls.Clear();
        seenFoods.Clear();
        seenThorns = false;
    }
}
