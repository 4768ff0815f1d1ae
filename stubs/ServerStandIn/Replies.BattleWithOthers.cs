// Stands in for the game server's battles with other players: watching and joining a role's room, the enemies list, speakers, the expert result, team gains.
using System.Collections.Generic;
using System.Net;

/// <summary>
/// A role in a room (not yet dead) can be watched (1006: the spectator enters its room and sees
/// what it sees) or joined (13: the asker enters its room as a player, if there is space); a role
/// in no room answers TARGET_HAS_NO_ROOM. A role
/// eaten remembers who ate it (219). In a room a speaker is pushed to the others (2405) with
/// whether each has blocked it (2505) and may follow it (2407), and when its five seconds are
/// over they may speak again (2404). A role's battle adds what it ate to its share of its team's exp and coin.
/// </summary>
public partial class Replies
{
    // Seconds a speaker holds the room (GameViewWinMediator records five).
    private const int SpeakSeconds = 5;

    /// <summary>1006: the room of the role asked, and a spectator's place in it.</summary>
    private void WatchGame(LobbyConnection conn, C2GSWatchGame request)
    {
        StandInRole target = RoleById(request.roleId);
        BattleRoom room = target == null ? null : RoomOfRole(target);
        if (conn.role != null && target != null && room == null)
        {
            conn.Reply(1006, ErrorCode.TARGET_HAS_NO_ROOM, null);
            return;
        }
        if (conn.role == null || room == null || room.PlayerOf(target).dead)
        {
            conn.Reply(1006, ErrServer, null);
            return;
        }
        room.Watch(conn.role, room.PlayerOf(target));
        IPEndPoint self = conn.ServerEndPoint;
        conn.Reply(1006, 0, new GS2CWatchGame(self.Address.ToString(), self.Port, room.roomId, target.roleId));
    }

    /// <summary>13: the asker joins the room of the role asked as a player; not the team room (its group's), not a full one.</summary>
    private void JoinBattle(LobbyConnection conn, C2GSJoinBattleAsk request)
    {
        StandInRole target = RoleById(request.roleId);
        BattleRoom room = target == null ? null : RoomOfRole(target);
        if (conn.role != null && target != null && room == null)
        {
            conn.Reply(13, ErrorCode.TARGET_HAS_NO_ROOM, null);
            return;
        }
        if (conn.role == null || room == null || room.roomType == (int)ERoomType.tz || room.players.Count >= BattleRoom.MaxPlayers)
        {
            conn.Reply(13, ErrServer, null);
            return;
        }
        room.Add(conn.role);
        IPEndPoint self = conn.ServerEndPoint;
        conn.Reply(13, 0, new GS2CJoinBattleBack(conn.role.roleId, room.roomId, self.Address.ToString(), self.Port));
    }

    /// <summary>1200: the expert result the role's client never got (it was gone), handed once; none is an error.</summary>
    private void VHModeReward(LobbyConnection conn, IRemoteSender request)
    {
        if (conn.role == null || conn.role.vhResult == null)
        {
            conn.Reply(1200, ErrServer, null);
            return;
        }
        GS2CVHModeReward vh = conn.role.vhResult;
        conn.role.vhResult = null;
        conn.Reply(1200, 0, vh);
    }

    /// <summary>219: the roles that ate this role, the last first, with how often and whether online, page count of num.</summary>
    private void GetNewChouren(LobbyConnection conn, C2GSGetNewChourenAsk request)
    {
        if (conn.role == null)
        {
            conn.Reply(219, ErrServer, null);
            return;
        }
        List<StandInRole> enemies = new List<StandInRole>(conn.role.enemies.Keys);
        enemies.Reverse();
        int drawCount, draw;
        List<StNewChouren> list = new List<StNewChouren>();
        foreach (StandInRole r in PageOf(enemies, request.count, request.num, out drawCount, out draw))
        {
            list.Add(new StNewChouren(r.roleId, r.lv, conn.role.enemies[r], r.picId, r.nickname, RoomTypeOf(r), IsOnline(r) ? 1 : 0, r.sex, r.cosDiyPicId));
        }
        conn.Reply(219, 0, new GS2CGetNewChourenBack(list, drawCount, draw));
    }

    /// <summary>2505: state 1 blocks the speaker for this role, 0 hears it again.</summary>
    private void PingbiRole(LobbyConnection conn, C2GSPingbiRole request)
    {
        BattleRoom room;
        RoomPlayer p = PlayerIn(conn, out room);
        if (p == null)
        {
            conn.Reply(2505, ErrServer, null);
            return;
        }
        if (request.state == 1)
        {
            p.blocked.Add(request.roleId);
        }
        else
        {
            p.blocked.Remove(request.roleId);
        }
        mVoiceRelay.Block(p.role.roleId, request.roleId, request.state == 1);
        conn.Reply(2505, 0, Back(2505, request));
    }

    /// <summary>2407: follows the speaker, who is told (221) as a follow from the friends list tells it.</summary>
    private void SpeakGuanzhu(LobbyConnection conn, C2GSSpeakGuanzhuAsk request)
    {
        StandInRole other = RoleById(request.roleId);
        if (conn.role == null || other == null || other == conn.role)
        {
            conn.Reply(2407, ErrServer, null);
            return;
        }
        List<StandInRole> follows = ListOf(mFollows, conn.role);
        if (!follows.Contains(other))
        {
            follows.Add(other);
        }
        conn.Reply(2407, 0, Back(2407, request));
        PushTo(other, 221, new GS2CSendGuanzhuInfo(conn.role.nickname, conn.role.roleId));
    }

    /// <summary>The speaker is pushed to the others in its room (2405); after SpeakSeconds they may speak again (2404).</summary>
    private void TellSpeaker(BattleRoom room, RoomPlayer speaker)
    {
        foreach (RoomPlayer c in room.Clients())
        {
            if (c != speaker)
            {
                c.conn.Push(2405, 0, new GS2CPushPlayerSpeak(speaker.role.roleId, string.Empty, c.blocked.Contains(speaker.role.roleId) ? 1 : 0));
            }
        }
        room.speaker = speaker;
        room.speakEndAt = System.DateTime.UtcNow.AddSeconds(SpeakSeconds);
    }

    /// <summary>The speaker's time is over: the others' speak buttons come back (2404).</summary>
    private void SpeakOver(BattleRoom room)
    {
        foreach (RoomPlayer c in room.Clients())
        {
            if (c != room.speaker)
            {
                c.conn.Push(2404, 0, Back(2404, null));
            }
        }
        room.speaker = null;
    }

    /// <summary>
    /// A team member's battle adds what it ate to the team's exp and to the member's contribution
    /// and team coins, as a donation does; the client is told (29).
    /// </summary>
    private void TeamBattle(StandInRole role, LobbyConnection conn, int eat)
    {
        StandInTeam team;
        if (!mTeamOfRole.TryGetValue(role, out team) || eat == 0)
        {
            return;
        }
        AddToLedger(team, role, eat);
        if (conn != null)
        {
            PushRoleInfo(conn);
        }
    }
}
