// Stands in for the game server's teams (guilds): create, interface, month rank, members, notice, exit.
using System.Collections.Generic;
using System.Linq;
using SoyEngine;

/// <summary>
/// Teams made by clients in this run. A role in no team has team id -1 (what the client reads as
/// "no team"); the maker of a team is its leader (team state 1), vice leaders are 2, others are
/// members (0).
/// </summary>
public partial class Replies
{
    // What CreateTeamPop asks for: level 10, and type 1 costs 350 diamonds (its shown price).
    private const int TeamLv = 10;
    private const int TeamCost = 350;

    private List<StandInTeam> mTeams = new List<StandInTeam>();
    private Dictionary<StandInRole, StandInTeam> mTeamOfRole = new Dictionary<StandInRole, StandInTeam>();
    private long mNextTeamId = 1;

    /// <summary>The team fields of the role info (RoleInfo 5, RefreshRoleInfo 29).</summary>
    private void TeamOfRole(StRole st, StandInRole role)
    {
        StandInTeam team;
        mTeamOfRole.TryGetValue(role, out team);
        st.teamId = team == null ? -1 : team.teamId;
        st.teamState = team == null ? -1 : TeamJob(team, role);
        st.teamName = team == null ? string.Empty : team.name;
        st.teamExp = team == null ? 0 : ValueOf(team.contribution, role);
        st.teamCoin = team == null ? 0 : ValueOf(team.coins, role);
    }

    private void GetCreatTeamInfo(LobbyConnection conn, IRemoteSender request)
    {
        GS2CGetCreatTeamInfoBack back = (GS2CGetCreatTeamInfoBack)Back(821, request);
        back.lvState = conn.role.lv >= TeamLv ? 1 : 0;
        back.rankState = 1;
        back.type = TeamCost;
        back.lv = TeamLv;
        back.duanwei = conn.role.duanwei.ToString();
        conn.Reply(821, 0, back);
    }

    /// <summary>The role, in no team, with the level and the diamonds, makes the team it names and leads it.</summary>
    private void CreateTeam(LobbyConnection conn, C2GSCreateTeamAsk request)
    {
        StandInRole role = conn.role;
        if (mTeamOfRole.ContainsKey(role) || role.lv < TeamLv || role.rmb < TeamCost || request.teamname == string.Empty)
        {
            conn.Reply(14, ErrServer, null);
            return;
        }
        if (mTeams.Exists(t => t.name == request.teamname))
        {
            conn.Reply(14, ErrorCode.HAS_TEAMNAME, null);
            return;
        }
        StandInTeam team = new StandInTeam();
        team.teamId = mNextTeamId++;
        team.name = request.teamname;
        team.notice = request.notice;
        team.leader = role;
        team.members.Add(role);
        mTeams.Add(team);
        mTeamOfRole[role] = team;
        role.rmb -= TeamCost;
        PushRoleInfo(conn);
        conn.Reply(14, 0, Back(14, request));
    }

    private void GetTeamInterface(LobbyConnection conn, IRemoteSender request)
    {
        StandInTeam team = OwnTeam(conn, 801);
        if (team == null)
        {
            return;
        }
        GS2CGetTeamInterfaceBack back = (GS2CGetTeamInterfaceBack)Back(801, request);
        StTeamInterface st = back.teamInterface;
        st.teamLevel = TeamLevel(team);
        st.teamExp = team.exp;
        st.teamMonthExp = team.exp;
        st.dailyExp = ValueOf(team.contribution, conn.role);
        st.teamCoin = ValueOf(team.coins, conn.role);
        st.applyState = team.applyState;
        st.teamId = team.teamId;
        st.teamName = team.name;
        st.teamRank = TeamsByMonthExp().IndexOf(team) + 1;
        st.leaderName = team.leader.nickname;
        st.teamNum = team.members.Count.ToString();
        st.teamNotice = team.notice;
        st.teamMonthRank = st.teamRank;
        st.cosTeamPic = team.logo;
        // The logo is approved at once (nothing reviews it here): TeamInfoWin shows cosTeamPic.
        st.state = 1;
        st.auditCount = team.logoChangesLeft;
        conn.Reply(801, 0, back);
    }

    /// <summary>Every team made in this run by its month exp (all its exp here), most first, the first made first on a tie.</summary>
    private List<StandInTeam> TeamsByMonthExp()
    {
        return mTeams.OrderByDescending(t => t.exp).ToList();
    }

    /// <summary>Every team by its month exp; the role's own also in the second list.</summary>
    private void GetTeamMonthRank(LobbyConnection conn, IRemoteSender request)
    {
        GS2CGetTeamMonthRankBack back = (GS2CGetTeamMonthRankBack)Back(810, request);
        StandInTeam own;
        mTeamOfRole.TryGetValue(conn.role, out own);
        List<StandInTeam> teams = TeamsByMonthExp();
        for (int i = 0; i < teams.Count; i++)
        {
            StandInTeam team = teams[i];
            StTeamMonthRank st = new StTeamMonthRank();
            StructValues.FillDefaults(st);
            st.teamId = team.teamId;
            st.teamname = team.name;
            st.teamleader = team.leader.roleId;
            st.leaderName = team.leader.nickname;
            st.num = team.members.Count;
            st.maxNum = TeamMaxNum(team);
            st.exp = team.exp;
            st.monthExp = team.exp;
            st.rank = i + 1;
            st.teamLv = TeamLevel(team);
            st.state = team == own ? 1 : 0;
            st.cosTeamPic = team.logo;
            back.monthRank.Add(st);
            if (team == own)
            {
                back.mineMonthRank.Add(st);
            }
        }
        conn.Reply(810, 0, back);
    }

    /// <summary>The members of the role's team, the leader (position 1) first.</summary>
    private void GetTeamRoleRank(LobbyConnection conn, IRemoteSender request)
    {
        StandInTeam team = OwnTeam(conn, 811);
        if (team == null)
        {
            return;
        }
        GS2CGetTeamRoleRankBack back = (GS2CGetTeamRoleRankBack)Back(811, request);
        for (int i = 0; i < team.members.Count; i++)
        {
            StandInRole member = team.members[i];
            StTeamRoleRank st = new StTeamRoleRank();
            StructValues.FillDefaults(st);
            st.roleId = member.roleId;
            st.nickname = member.nickname;
            st.diyPicId = member.diyPicId;
            st.cosDiyPicId = member.cosDiyPicId;
            st.rank = i + 1;
            st.sex = member.sex;
            st.position = TeamJob(team, member);
            st.exp = ValueOf(team.contribution, member);
            st.lv = member.lv;
            st.state = 1;
            back.roleRank.Add(st);
        }
        conn.Reply(811, 0, back);
    }

    /// <summary>The leader or a vice leader changes the notice (TeamMangerPOP lets both).</summary>
    private void ChangeNotice(LobbyConnection conn, C2GSChangeNoticeAsk request)
    {
        StandInTeam team = LedTeam(conn.role, true);
        if (team == null)
        {
            conn.Reply(805, ErrServer, null);
            return;
        }
        team.notice = request.notice;
        conn.Reply(805, 0, Back(805, request));
    }

    /// <summary>
    /// A member leaves; the leader, with the code 1406 printed for it (QuitCodePop), dissolves the
    /// team and every member is left with none; the others are told (33, which takes their team
    /// windows back to TeamWin).
    /// </summary>
    private void ExitTeam(LobbyConnection conn, C2GSExitTeamAsk request)
    {
        StandInTeam team = OwnTeam(conn, 19);
        if (team == null)
        {
            return;
        }
        if (team.leader == conn.role && !TakeTeamCode(conn.role, request.code))
        {
            conn.Reply(19, ErrorCode.CODE_ERROR, null);
            return;
        }
        if (team.leader == conn.role)
        {
            foreach (StandInRole member in team.members)
            {
                mTeamOfRole.Remove(member);
                if (member != conn.role)
                {
                    PushRoleInfoTo(member);
                    PushTo(member, 33, new GS2CPushTeamMessageResult(0));
                }
            }
            mTeams.Remove(team);
        }
        else
        {
            team.members.Remove(conn.role);
            team.vices.Remove(conn.role);
            mTeamOfRole.Remove(conn.role);
        }
        PushRoleInfo(conn);
        conn.Reply(19, 0, Back(19, request));
    }
}
