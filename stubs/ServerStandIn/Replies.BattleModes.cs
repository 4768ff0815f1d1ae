// Stands in for the game server's team-up for battle (groups and their invitations).
using System;
using System.Collections.Generic;
using System.IO;
using SoyEngine;

/// <summary>
/// A group is named by its leader's role id (the teamId invitations carry). An invitation (205)
/// is remembered for each role asked; one that accepts (207 state 1) joins the inviter's group,
/// made then with the inviter as leader. On every change each member gets the group (209); the
/// leader hears each answer (208); a group left with one member is dissolved (213). Pushes reach
/// the roles online (Replies.Peer). A group ends as its battle begins (BeginPlay), and a role that
/// logs in leaves its group, as the clients clear theirs then.
/// </summary>
public partial class Replies
{
    // teamId to members, the leader first.
    private Dictionary<string, List<StandInRole>> mGroups = new Dictionary<string, List<StandInRole>>();
    // The teamId of the last invitation each role got.
    private Dictionary<StandInRole, string> mInvites = new Dictionary<StandInRole, string>();

    /// <summary>
    /// 210: the roles that may be asked: friends (each follows the other) as social 1 (互粉), the
    /// other members of the role's team as social 0 (战队好友); state 1 while in a battle room.
    /// </summary>
    private void GetAllowGroup(LobbyConnection conn, IRemoteSender request)
    {
        if (conn.role == null)
        {
            conn.Reply(210, ErrServer, null);
            return;
        }
        StandInTeam team;
        mTeamOfRole.TryGetValue(conn.role, out team);
        GS2CGetAllowGroupBack back = (GS2CGetAllowGroupBack)Back(210, request);
        foreach (StandInRole r in KnownRoles())
        {
            bool friend = ListOf(mFollows, conn.role).Contains(r) && ListOf(mFollows, r).Contains(conn.role);
            if (r == conn.role || !friend && (team == null || !team.members.Contains(r)))
            {
                continue;
            }
            int state = RoomOfRole(r) == null ? 0 : 1;
            back.allowList.Add(new StAllow(r.lv, r.roleId, r.nickname, friend ? 1 : 0, r.picId, state, r.cosDiyPicId, 0));
        }
        conn.Reply(210, 0, back);
    }

    /// <summary>205: remembers the invitation for each role asked and tells those the stand-in can reach (206).</summary>
    private void InviteGroup(LobbyConnection conn, C2GSInviteGroupAsk request)
    {
        if (conn.role == null)
        {
            conn.Reply(205, ErrServer, null);
            return;
        }
        string teamId = GroupOf(conn.role) ?? conn.role.roleId.ToString();
        foreach (long roleId in request.roleIdList)
        {
            StandInRole invited = RoleById(roleId);
            if (invited == null || invited == conn.role)
            {
                continue;
            }
            mInvites[invited] = teamId;
            PushTo(invited, 206, new GS2CBeInvite(teamId, conn.role.nickname));
        }
        conn.Reply(205, 0, Back(205, request));
    }

    /// <summary>207: answers the last invitation; state 1 joins its group. An unknown invitation is an error.</summary>
    private void AcceptGroup(LobbyConnection conn, C2GSAcceptGroupAsk request)
    {
        string teamId;
        if (conn.role == null || !mInvites.TryGetValue(conn.role, out teamId) || teamId != request.teamId)
        {
            conn.Reply(207, ErrServer, null);
            return;
        }
        mInvites.Remove(conn.role);
        StandInRole leader = RoleById(long.Parse(teamId));
        // State 0: the group is not in a battle (InvitationPop then opens the team panel).
        conn.Reply(207, 0, new GS2CAcceptGroupBack(0));
        PushTo(leader, 208, new GS2CSendCaptain(conn.role.nickname, request.state));
        if (request.state != 1)
        {
            return;
        }
        LeaveGroup(conn.role);
        if (!mGroups.ContainsKey(teamId))
        {
            mGroups[teamId] = new List<StandInRole> { leader };
        }
        mGroups[teamId].Add(conn.role);
        PushGroup(teamId);
    }

    /// <summary>214: leaves the role's group, if any.</summary>
    private void ExitGroup(LobbyConnection conn, IRemoteSender request)
    {
        if (conn.role != null)
        {
            LeaveGroup(conn.role);
        }
        conn.Reply(214, 0, Back(214, request));
    }

    private string GroupOf(StandInRole role)
    {
        foreach (KeyValuePair<string, List<StandInRole>> group in mGroups)
        {
            if (group.Value.Contains(role))
            {
                return group.Key;
            }
        }
        return null;
    }

    /// <summary>The rest hear the group's change; the last one left hears it dissolved.</summary>
    private void LeaveGroup(StandInRole role)
    {
        string teamId = GroupOf(role);
        if (teamId == null)
        {
            return;
        }
        List<StandInRole> members = mGroups[teamId];
        members.Remove(role);
        if (members.Count > 1)
        {
            PushGroup(teamId);
            return;
        }
        mGroups.Remove(teamId);
        if (members.Count == 1)
        {
            PushTo(members[0], 213, Back(213, null));
        }
    }

    /// <summary>209 to every member: the members, the first as leader (leaderState 1), each with its team.</summary>
    private void PushGroup(string teamId)
    {
        List<StandInRole> members = mGroups[teamId];
        List<StGroupRoleInfo> infos = new List<StGroupRoleInfo>();
        List<string> cosDiyPics = new List<string>();
        for (int i = 0; i < members.Count; i++)
        {
            StandInRole r = members[i];
            StandInTeam team;
            long guildId = mTeamOfRole.TryGetValue(r, out team) ? team.teamId : -1;
            infos.Add(new StGroupRoleInfo(r.lv, r.roleId, r.nickname, r.picId, i == 0 ? 1 : 0, guildId));
            cosDiyPics.Add(r.cosDiyPicId);
        }
        foreach (StandInRole r in members)
        {
            PushTo(r, 209, new GS2CCompleteGroup(infos, cosDiyPics));
        }
    }

    /// <summary>A push to the role's connection if it is online; one since closed is forgotten.</summary>
    private void PushTo(StandInRole role, int msgId, IRemoteStruct back)
    {
        LobbyConnection other;
        if (!mConns.TryGetValue(role, out other))
        {
            return;
        }
        try
        {
            other.Push(msgId, 0, back);
        }
        catch (Exception e) when (e is IOException || e is ObjectDisposedException)
        {
            mConns.Remove(role);
        }
    }

    private BattleRoom RoomOfRole(StandInRole role)
    {
        foreach (BattleRoom room in mRooms.Values)
        {
            if (room.PlayerOf(role) != null)
            {
                return room;
            }
        }
        return null;
    }
}
