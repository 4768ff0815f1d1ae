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
/// then sends NewUserPush (3) and a frame (102) every BattleFrameMs until the time is up or the
/// player quits, and ends with GameEnd (107).
/// </summary>
public partial class Replies
{
    private const int BattleFrameMs = 100;
    // errorCode.csv: the room has ended (BattleModel.onEnterRoomBack).
    private const int ErrRoomEnded = 304;

    private Dictionary<int, BattleRoom> mRooms = new Dictionary<int, BattleRoom>();
    private int mNextRoomId = 1;

    private void BeginPlay(LobbyConnection conn, C2GSBeginPlayAsk request)
    {
        if (conn.role == null)
        {
            conn.Reply(7, ErrServer, null);
            return;
        }
        BattleRoom room = new BattleRoom(mNextRoomId++, conn.role, request.roomType);
        mRooms[room.roomId] = room;
        GS2CBeginPlayBack back = (GS2CBeginPlayBack)Back(7, request);
        back.roleId = conn.role.roleId;
        back.nickname = conn.role.nickname;
        back.endTime = BattleRoom.Seconds;
        back.bord_x = BattleRoom.Size;
        back.bord_y = BattleRoom.Size;
        back.screenLength = BattleRoom.ScreenLength;
        conn.Reply(7, 0, back);
        IPEndPoint self = conn.ServerEndPoint;
        conn.Push(1000, 0, new GS2CPushRoomInfo(self.Address.ToString(), self.Port, room.roomId, conn.role.roleId));
    }

    /// <summary>The room pushed to this role; the frames start on the first enter.</summary>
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
        conn.Reply(1001, 0, Back(1001, request));
        conn.Push(3, 0, room.Players());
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

    /// <summary>Quitting in a room ends the battle: the answer is its GameEnd.</summary>
    private void QuitGame(LobbyConnection conn, IRemoteSender request)
    {
        BattleRoom room = RoomOf(conn);
        if (room == null)
        {
            conn.Reply(27, 0, Back(27, request));
            return;
        }
        conn.Reply(107, 0, EndBattle(room));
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

    /// <summary>Closes the room and pays the role what the result shows.</summary>
    private GS2CGameEnd EndBattle(BattleRoom room)
    {
        room.ended = true;
        mRooms.Remove(room.roomId);
        room.role.exp += room.eat;
        room.role.coin += room.eat;
        return room.Result();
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
                        room.conn.Push(107, 0, EndBattle(room));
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
