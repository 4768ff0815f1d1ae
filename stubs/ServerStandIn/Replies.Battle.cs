// Stands in for the game server's battle logic: begin play, the room's address, entering it, frames, deaths and reborns, the end.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Threading;
using SoyEngine;

/// <summary>
/// The rooms live in this process on the same TCP port: BeginPlay (7) at the lobby puts the role
/// in a room of that mode with space (a group's members come with their leader into the team
/// room) and pushes its address (1000 PushRoomInfo); the client reconnects and enters it (1001);
/// the room begins the battle for it (7 BeginPlayBack, before the enter's answer, so GameViewWin
/// opens with the room known: the team room's reads it), tells everyone in it the players (3),
/// and sends each client its frame (102) every BattleFrameMs until the time is up; a player who
/// quits gets its result then: GameEnd (107), or VHModeReward (1200) in the expert room, which
/// also tells the player's lives (1201) on entering, as the team room tells its teams (109).
/// A player eaten gets PlayerDead (108), the room the kill (1003-1005); a reborn (110) or a new
/// enter brings it back. A spectator (1006) sees its player's view and raises its watch count
/// (1007); a join (13) puts the role in a friend's room as a player.
/// </summary>
public partial class Replies
{
    private const int BattleFrameMs = 100;
    // errorCode.csv: the room has ended (BattleModel.onEnterRoomBack).
    private const int ErrRoomEnded = 304;
    // A room with less time left takes no one new.
    private const int JoinSeconds = 10;
    // Diamonds a reborn costs (GameOverPop: fh_cost).
    private const int RebornPrice = 10;

    // Diamonds for one energy (BattleBeginPop checks the same price).
    private const int EnergyPrice = 20;
    // Energy a new role has, to which it comes back one point every PowerSeconds.
    private const int MaxPower = 5;
    private const int PowerSeconds = 600;

    private Dictionary<int, BattleRoom> mRooms = new Dictionary<int, BattleRoom>();
    private int mNextRoomId = 1;

    private void BeginPlay(LobbyConnection conn, C2GSBeginPlayAsk request)
    {
        if (conn.role == null)
        {
            conn.Reply(7, ErrServer, null);
            return;
        }
        if (request.roomType == (int)ERoomType.gs)
        {
            // The expert room costs one energy (BattleBeginPop: x1), which the client is told.
            Refill(conn.role);
            conn.role.power--;
            PushRoleInfo(conn);
        }
        List<StandInRole> roles = new List<StandInRole>();
        string group = GroupOf(conn.role);
        if (request.roomType == (int)ERoomType.tz && group != null)
        {
            // The group ends as its battle begins (the clients clear it at BeginPlayBack).
            roles.AddRange(mGroups[group]);
            mGroups.Remove(group);
        }
        else
        {
            roles.Add(conn.role);
        }
        BattleRoom room = OpenRoom(request.roomType, roles.Count);
        IPEndPoint self = conn.ServerEndPoint;
        foreach (StandInRole role in roles)
        {
            room.Add(role);
            GS2CPushRoomInfo info = new GS2CPushRoomInfo(self.Address.ToString(), self.Port, room.roomId, role.roleId);
            if (role == conn.role)
            {
                conn.Push(1000, 0, info);
            }
            else
            {
                PushTo(role, 1000, info);
            }
        }
    }

    /// <summary>A room of the mode with space for count more and time left, or a new one.</summary>
    private BattleRoom OpenRoom(int roomType, int count)
    {
        foreach (BattleRoom room in mRooms.Values)
        {
            if (room.roomType == roomType && !room.ended && room.players.Count + count <= BattleRoom.MaxPlayers && room.left > JoinSeconds)
            {
                return room;
            }
        }
        BattleRoom made = new BattleRoom(mNextRoomId++, roomType);
        mRooms[made.roomId] = made;
        return made;
    }

    /// <summary>1202: one energy for EnergyPrice diamonds.</summary>
    private void BuyPower(LobbyConnection conn, IRemoteSender request)
    {
        if (conn.role == null || conn.role.rmb < EnergyPrice)
        {
            conn.Reply(1202, ErrRmbLess, null);
            return;
        }
        conn.role.rmb -= EnergyPrice;
        conn.role.power++;
        conn.Reply(1202, 0, Back(1202, request));
        PushRoleInfo(conn);
    }

    /// <summary>
    /// 1203: seconds to the next energy point; -1 (the client stops asking) when the energy is
    /// full. Points come back one every PowerSeconds up to MaxPower, and the client is told (29).
    /// </summary>
    private void GetPowerTime(LobbyConnection conn, IRemoteSender request)
    {
        if (conn.role == null)
        {
            conn.Reply(1203, ErrServer, null);
            return;
        }
        if (Refill(conn.role))
        {
            PushRoleInfo(conn);
        }
        int left = conn.role.power >= MaxPower ? -1 : PowerSeconds - (int)(DateTime.UtcNow - conn.role.powerFrom).TotalSeconds;
        conn.Reply(1203, 0, new GS2CGetPowerTimeBack(left));
    }

    /// <summary>The points come back since powerFrom; whether any did.</summary>
    private static bool Refill(StandInRole role)
    {
        if (role.power >= MaxPower)
        {
            role.powerFrom = DateTime.UtcNow;
            return false;
        }
        int gained = (int)(DateTime.UtcNow - role.powerFrom).TotalSeconds / PowerSeconds;
        role.power = Math.Min(MaxPower, role.power + gained);
        role.powerFrom = role.powerFrom.AddSeconds(gained * PowerSeconds);
        return gained > 0;
    }

    /// <summary>
    /// A player or spectator of the room enters on this connection: the battle begins for it (7)
    /// on its first enter and after a death; everyone in the room is told the players (3).
    /// </summary>
    private void EnterRoom(LobbyConnection conn, C2GSEnterRoomAsk request)
    {
        BattleRoom room;
        RoomPlayer p = null;
        if (mRooms.TryGetValue(request.info.roomId, out room))
        {
            List<RoomPlayer> all = new List<RoomPlayer>(room.players);
            all.AddRange(room.watchers);
            foreach (RoomPlayer r in all)
            {
                // A spectator's enter names the role it watches (type); a player's, -1.
                if (r.role.roleId == request.info.roleId && (r.watched != null) == (request.info.type != -1))
                {
                    p = r;
                }
            }
        }
        if (p == null)
        {
            conn.Reply(1001, ErrRoomEnded, null);
            return;
        }
        bool first = p.conn == null || p.dead;
        if (p.dead)
        {
            room.Start(p, BattleRoom.StartRadius);
        }
        p.conn = conn;
        conn.role = p.role;
        Online(conn);
        if (first)
        {
            BeginFor(room, p);
        }
        conn.Reply(1001, 0, Back(1001, request));
        TellPlayers(room);
        if (room.roomType == (int)ERoomType.gs)
        {
            conn.Push(1201, 0, new GS2CVHModeLifeInfo(p.lives));
        }
        if (p.watched != null)
        {
            TellWatchers(room, p.watched);
        }
        if (!room.running)
        {
            room.running = true;
            new Thread(() => RunRoom(room)) { IsBackground = true }.Start();
        }
    }

    /// <summary>7 BeginPlayBack: the room, the time left, the skill's cooldown left and the voice relay; the client sees the room anew.</summary>
    private void BeginFor(BattleRoom room, RoomPlayer p)
    {
        GS2CBeginPlayBack back = (GS2CBeginPlayBack)Back(7, null);
        back.roleId = p.view.role.roleId;
        back.nickname = p.view.role.nickname;
        back.endTime = room.left;
        back.skillCD = (int)Math.Max(0, Math.Ceiling((p.view.skillReadyAt - DateTime.UtcNow).TotalSeconds));
        back.bord_x = BattleRoom.Size;
        back.bord_y = BattleRoom.Size;
        back.screenLength = BattleRoom.ScreenLength;
        back.roomType = room.roomType;
        back.voiceIp = mVoiceRelay.address.Address.ToString();
        back.voicePort = mVoiceRelay.address.Port;
        p.conn.Reply(7, 0, back);
        p.Unseen();
    }

    /// <summary>The players (3) to everyone in the room, and the team's size (109) in the team room.</summary>
    private void TellPlayers(BattleRoom room)
    {
        foreach (RoomPlayer c in room.Clients())
        {
            c.conn.Push(3, 0, room.Players());
            if (room.roomType == (int)ERoomType.tz)
            {
                c.conn.Push(109, 0, room.Teams());
            }
        }
    }

    /// <summary>1007: the player's watch count, to it and to its spectators.</summary>
    private void TellWatchers(BattleRoom room, RoomPlayer watched)
    {
        GS2CWatcherNum num = new GS2CWatcherNum((short)room.WatchersOf(watched));
        foreach (RoomPlayer c in room.Clients())
        {
            if (c == watched || c.watched == watched)
            {
                c.conn.Push(1007, 0, num);
            }
        }
    }

    /// <summary>101 has no reply: the client has no decoder for it.</summary>
    private void Move(LobbyConnection conn, C2GSMoveAsk request)
    {
        BattleRoom room;
        RoomPlayer p = PlayerIn(conn, out room);
        if (p != null && p.watched == null)
        {
            room.Move(p, request.targetX, request.targetY);
        }
    }

    private void Split(LobbyConnection conn, IRemoteSender request)
    {
        BattleRoom room;
        RoomPlayer p = PlayerIn(conn, out room);
        List<StChangeBall> changed = p == null || p.watched != null ? new List<StChangeBall>() : room.Split(p);
        conn.Reply(103, 0, new GS2CSplitBack(changed.Count > 0 ? changed[0].id : 0, changed));
    }

    private void Shot(LobbyConnection conn, IRemoteSender request)
    {
        BattleRoom room;
        RoomPlayer p = PlayerIn(conn, out room);
        List<StChangeBall> changed = p == null || p.watched != null ? new List<StChangeBall>() : room.Shot(p);
        conn.Reply(104, 0, new GS2CShotBack(changed.Count > 0 ? changed[0].id : 0, changed));
    }

    /// <summary>106: the equip's skill, and its cooldown; SKILL_COOL_DOWN while it cools down, an error in the solo room or when dead.</summary>
    private void CastSkill(LobbyConnection conn, IRemoteSender request)
    {
        BattleRoom room;
        RoomPlayer p = PlayerIn(conn, out room);
        if (p == null || p.watched != null || !room.Skill(p))
        {
            conn.Reply(106, p != null && p.watched == null && DateTime.UtcNow < p.skillReadyAt ? ErrorCode.SKILL_COOL_DOWN : ErrServer, null);
            return;
        }
        conn.Reply(106, 0, new GS2CCastSkillBack(BattleRoom.SkillCd));
    }

    /// <summary>110: a dead player, for RebornPrice diamonds, gets its ball back as it was eaten; the battle begins for it again.</summary>
    private void Reborn(LobbyConnection conn, IRemoteSender request)
    {
        BattleRoom room;
        RoomPlayer p = PlayerIn(conn, out room);
        if (p == null || !p.dead || p.reborns >= BattleRoom.RebornCount)
        {
            conn.Reply(110, ErrServer, null);
            return;
        }
        if (p.role.rmb < RebornPrice)
        {
            conn.Reply(110, ErrRmbLess, null);
            return;
        }
        p.role.rmb -= RebornPrice;
        p.reborns++;
        room.Start(p, p.deadRadius);
        conn.Reply(110, 0, Back(110, request));
        PushRoleInfo(conn);
        BeginFor(room, p);
        TellPlayers(room);
    }

    /// <summary>
    /// 27: a spectator or a dead player leaves with the answer; a player leaves with its result.
    /// Out of a room the answer is all.
    /// </summary>
    private void QuitGame(LobbyConnection conn, IRemoteSender request)
    {
        BattleRoom room;
        RoomPlayer p = PlayerIn(conn, out room);
        if (p == null)
        {
            conn.Reply(27, 0, Back(27, request));
            return;
        }
        if (p.watched != null)
        {
            room.watchers.Remove(p);
            conn.Reply(27, 0, Back(27, request));
            TellWatchers(room, p.watched);
            return;
        }
        Leave(room, p, !p.dead);
        if (p.dead)
        {
            conn.Reply(27, 0, Back(27, request));
        }
    }

    /// <summary>The room of the player or spectator on this connection.</summary>
    private RoomPlayer PlayerIn(LobbyConnection conn, out BattleRoom room)
    {
        foreach (BattleRoom r in mRooms.Values)
        {
            RoomPlayer p = r.ByConn(conn);
            if (p != null)
            {
                room = r;
                return p;
            }
        }
        room = null;
        return null;
    }

    private BattleRoom RoomOf(LobbyConnection conn)
    {
        BattleRoom room;
        PlayerIn(conn, out room);
        return room;
    }

    /// <summary>
    /// The player leaves: the role is paid what its result shows and keeps its best (a solo
    /// battle also gives its season score, Replies.Season), and with result it is sent:
    /// VHModeReward (1200) from the expert room, GameEnd (107) from the others; its spectators
    /// are sent GameEnd. The room closes when no player is left in it.
    /// </summary>
    private void Leave(BattleRoom room, RoomPlayer p, bool result)
    {
        GS2CGameEnd end = room.Result(p);
        GS2CVHModeReward vh = room.VHResult(p);
        room.players.Remove(p);
        room.gone.Add(p);
        StandInRole role = p.role;
        role.exp += p.eat;
        role.coin += p.eat;
        role.maxWeight = Math.Max(role.maxWeight, p.weightMax);
        role.killNum += p.kills;
        role.killMax = Math.Max(role.killMax, p.kills);
        role.battleNum++;
        role.topRank = role.topRank == -1 ? end.roleRank.rank : Math.Min(role.topRank, end.roleRank.rank);
        if (end.roleRank.rank == 1)
        {
            role.winCount++;
        }
        RoleAtBattleEnd(role, p.eat);
        TeamBattle(role, p.conn, p.eat);
        if (room.roomType == (int)ERoomType.normal && p.conn != null)
        {
            SeasonScore(role, p.conn);
        }
        if (room.roomType == (int)ERoomType.gs && (!result || p.conn == null))
        {
            // Kept for the player to collect (1200) when it comes back.
            role.vhResult = vh;
        }
        if (result && p.conn != null)
        {
            if (room.roomType == (int)ERoomType.gs)
            {
                p.conn.Push(1200, 0, vh);
            }
            else
            {
                p.conn.Push(107, 0, end);
            }
        }
        foreach (RoomPlayer w in room.watchers.ToArray())
        {
            if (w.watched == p)
            {
                room.watchers.Remove(w);
                if (w.conn != null)
                {
                    w.conn.Push(107, 0, end);
                }
            }
        }
        if (room.players.Count == 0)
        {
            room.ended = true;
            mRooms.Remove(room.roomId);
        }
    }

    /// <summary>The eaten player and its spectators hear its death (108), everyone the kill (1003) and the hunter's count (1004), the hunter its own (1005).</summary>
    private void Died(BattleRoom room, RoomPlayer prey, RoomPlayer hunter)
    {
        int times;
        prey.role.enemies.TryGetValue(hunter.role, out times);
        prey.role.enemies[hunter.role] = times + 1;
        if (room.roomType == (int)ERoomType.gs)
        {
            prey.lives--;
        }
        GS2CPlayerDead dead = new GS2CPlayerDead(prey.kills, prey.weightMax, prey.eat, prey.eat, hunter.role.nickname, BattleRoom.RebornCount - prey.reborns);
        foreach (RoomPlayer c in room.Clients())
        {
            if (c == prey || c.watched == prey)
            {
                c.conn.Push(108, 0, dead);
            }
        }
        List<StKillInfo> kills = new List<StKillInfo>();
        kills.Add(new StKillInfo(1, hunter.role.roleId, prey.role.roleId));
        List<StVHGameRankInfo> counts = new List<StVHGameRankInfo>();
        counts.Add(new StVHGameRankInfo((short)hunter.kills, hunter.role.roleId));
        foreach (RoomPlayer c in room.Clients())
        {
            c.conn.Push(1003, 0, new GS2CKillInfoBroadCast(kills));
            c.conn.Push(1004, 0, new GS2CKillNumBroadCast(counts));
        }
        if (hunter.conn != null)
        {
            hunter.conn.Push(1005, 0, new GS2CPlayerKillNum((short)hunter.kills));
        }
        if (room.roomType == (int)ERoomType.gs && prey.conn != null)
        {
            prey.conn.Push(1201, 0, new GS2CVHModeLifeInfo(prey.lives));
            if (prey.lives <= 0)
            {
                Leave(room, prey, true);
            }
        }
    }

    /// <summary>A step and each client's frame every BattleFrameMs, every player's result when the time is up; a client gone leaves.</summary>
    private void RunRoom(BattleRoom room)
    {
        while (true)
        {
            Thread.Sleep(BattleFrameMs);
            lock (this)
            {
                if (room.ended)
                {
                    return;
                }
                if (DateTime.UtcNow >= room.endAt)
                {
                    foreach (RoomPlayer p in room.players.ToArray())
                    {
                        Leave(room, p, true);
                    }
                    room.ended = true;
                    mRooms.Remove(room.roomId);
                    return;
                }
                if (room.speaker != null && DateTime.UtcNow >= room.speakEndAt)
                {
                    SpeakOver(room);
                }
                foreach (RoomPlayer[] death in room.Step())
                {
                    Died(room, death[0], death[1]);
                }
                foreach (RoomPlayer c in room.Clients())
                {
                    try
                    {
                        c.conn.Push(102, 0, room.Frame(c));
                    }
                    catch (Exception e) when (e is IOException || e is ObjectDisposedException)
                    {
                        Console.WriteLine("battle room " + room.roomId + ": the client of role " + c.role.roleId + " is gone");
                        c.conn = null;
                        if (c.watched == null)
                        {
                            Leave(room, c, false);
                        }
                        else
                        {
                            room.watchers.Remove(c);
                        }
                    }
                }
                room.Told();
            }
        }
    }
}
