// Stands in for the game server's battle logic: begin play, the room's address, entering it, frames, the end.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Threading;
using SoyEngine;

/// <summary>
/// The room lives in this process on the same TCP port: BeginPlay (7) at the lobby makes it and
/// pushes its address (1000 PushRoomInfo); the client reconnects and enters it (1001); the room
/// begins the battle (7 BeginPlayBack, before the enter's answer, so GameViewWin opens with the
/// room known: the team room's reads it), then sends NewUserPush (3) and a frame (102)
/// every BattleFrameMs until the time is up or the player quits, and ends with GameEnd (107), or
/// VHModeReward (1200) in the expert room, which also tells the player's lives (1201) on entering,
/// as the team room tells its teams (109).
/// </summary>
public partial class Replies
{
    private const int BattleFrameMs = 100;
    // errorCode.csv: the room has ended (BattleModel.onEnterRoomBack).
    private const int ErrRoomEnded = 304;

    // Diamonds for one energy (BattleBeginPop checks the same price).
    private const int EnergyPrice = 20;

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
            // The expert room costs one energy (BattleBeginPop: x1).
            conn.role.power--;
        }
        BattleRoom room = new BattleRoom(mNextRoomId++, conn.role, request.roomType);
        mRooms[room.roomId] = room;
        IPEndPoint self = conn.ServerEndPoint;
        conn.Push(1000, 0, new GS2CPushRoomInfo(self.Address.ToString(), self.Port, room.roomId, conn.role.roleId));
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

    /// <summary>1203: energy does not refill by itself here, so there is no next point (-1 stops the client asking).</summary>
    private void GetPowerTime(LobbyConnection conn, IRemoteSender request)
    {
        conn.Reply(1203, 0, new GS2CGetPowerTimeBack(-1));
    }

    /// <summary>The room pushed to this role; the battle begins (7) and the frames start on the first enter.</summary>
    private void EnterRoom(LobbyConnection conn, C2GSEnterRoomAsk request)
    {
        BattleRoom room;
        if (!mRooms.TryGetValue(request.info.roomId, out room) || room.role.roleId != request.info.roleId)
        {
            conn.Reply(1001, ErrRoomEnded, null);
            return;
        }
        bool first = room.conn == null;
        room.conn = conn;
        conn.role = room.role;
        if (first)
        {
            GS2CBeginPlayBack back = (GS2CBeginPlayBack)Back(7, null);
            back.roleId = room.role.roleId;
            back.nickname = room.role.nickname;
            back.endTime = BattleRoom.Seconds;
            back.bord_x = BattleRoom.Size;
            back.bord_y = BattleRoom.Size;
            back.screenLength = BattleRoom.ScreenLength;
            back.roomType = room.roomType;
            back.voiceIp = mVoiceRelay.address.Address.ToString();
            back.voicePort = mVoiceRelay.address.Port;
            conn.Reply(7, 0, back);
        }
        conn.Reply(1001, 0, Back(1001, request));
        conn.Push(3, 0, room.Players());
        if (room.roomType == (int)ERoomType.gs)
        {
            conn.Push(1201, 0, new GS2CVHModeLifeInfo(BattleRoom.VHLives));
        }
        if (room.roomType == (int)ERoomType.tz)
        {
            conn.Push(109, 0, room.Teams());
        }
        if (first)
        {
            new Thread(() => RunRoom(room)) { IsBackground = true }.Start();
        }
    }

    /// <summary>101 has no reply: the client has no decoder for it.</summary>
    private void Move(LobbyConnection conn, C2GSMoveAsk request)
    {
        BattleRoom room = RoomOf(conn);
        if (room != null)
        {
            room.Move(request.targetX, request.targetY);
        }
    }

    private void Split(LobbyConnection conn, IRemoteSender request)
    {
        BattleRoom room = RoomOf(conn);
        List<StChangeBall> changed = room == null ? new List<StChangeBall>() : room.Split();
        conn.Reply(103, 0, new GS2CSplitBack(changed.Count > 0 ? changed[0].id : 0, changed));
    }

    private void Shot(LobbyConnection conn, IRemoteSender request)
    {
        BattleRoom room = RoomOf(conn);
        List<StChangeBall> changed = room == null ? new List<StChangeBall>() : room.Shot();
        conn.Reply(104, 0, new GS2CShotBack(changed.Count > 0 ? changed[0].id : 0, changed));
    }

    /// <summary>Quitting in a room ends the battle: the answer is its result.</summary>
    private void QuitGame(LobbyConnection conn, IRemoteSender request)
    {
        BattleRoom room = RoomOf(conn);
        if (room == null)
        {
            conn.Reply(27, 0, Back(27, request));
            return;
        }
        EndBattle(room);
    }

    private BattleRoom RoomOf(LobbyConnection conn)
    {
        foreach (BattleRoom room in mRooms.Values)
        {
            if (room.conn == conn)
            {
                return room;
            }
        }
        return null;
    }

    /// <summary>
    /// Closes the room, pays the role what the result shows (a solo battle also gives its season
    /// score, Replies.Season) and sends it: VHModeReward (1200) from the expert room, GameEnd (107)
    /// from the others.
    /// </summary>
    private void EndBattle(BattleRoom room)
    {
        room.ended = true;
        mRooms.Remove(room.roomId);
        room.role.exp += room.eat;
        room.role.coin += room.eat;
        RoleAtBattleEnd(room);
        if (room.roomType == (int)ERoomType.normal)
        {
            SeasonScore(room);
        }
        if (room.roomType == (int)ERoomType.gs)
        {
            room.conn.Push(1200, 0, room.VHResult());
        }
        else
        {
            room.conn.Push(107, 0, room.Result());
        }
    }

    /// <summary>A frame every BattleFrameMs, GameEnd when the time is up; stops when the room ends or its client is gone.</summary>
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
                try
                {
                    if (DateTime.UtcNow >= room.endAt)
                    {
                        EndBattle(room);
                        return;
                    }
                    room.conn.Push(102, 0, room.Step());
                }
                catch (Exception e) when (e is IOException || e is ObjectDisposedException)
                {
                    Console.WriteLine("battle room " + room.roomId + " closed: its client is gone");
                    room.ended = true;
                    mRooms.Remove(room.roomId);
                    return;
                }
            }
        }
    }
}
