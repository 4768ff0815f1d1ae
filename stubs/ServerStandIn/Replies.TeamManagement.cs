// Stands in for the game server's teams (guilds): ranks and search, applications,
// vice leaders and removal, rename, the dissolve and transfer codes, shop, donations and tasks.
using System;
using System.Collections.Generic;
using SoyEngine;

/// <summary>
/// Verification codes go by text message on the real server: here the code is printed on the
/// stand-in's console (`team code <nickname> <code>`) and only that code is taken, once.
/// A diamond donation costs what TeamDonateUIWin shows and gives the team that much exp and the
/// member that much contribution and team coins; an item gives its guideValue (item.csv) each.
/// </summary>
public partial class Replies
{
    // What the windows show and check: ChangeTeamNickPop's price, TeamDonateUIWin's diamond price.
    private const int TeamRenameCost = 500;
    private const int TeamDonateRmb = 68;
    private const int TeamDonatesADay = 5;
    private const int TeamMaterialMax = 1000;
    private const int TeamContributionMax = 500;

    private Dictionary<StandInRole, string> mTeamCodes = new Dictionary<StandInRole, string>();
    private Random mCodeRandom = new Random();
    private List<TeamGrowStaticVO> mTeamGrowTable;
    private List<TeamShopStaticVO> mTeamShopTable;
    private List<TeamTaskStaticVO> mTeamTaskTable;

    /// <summary>team.csv, read once: the exp each team level needs.</summary>
    private List<TeamGrowStaticVO> TeamGrowTable()
    {
        if (mTeamGrowTable == null)
        {
            mTeamGrowTable = ReadTable("team", TeamGrowStaticVO.Parse);
        }
        return mTeamGrowTable;
    }

    /// <summary>teamShop.csv, read once.</summary>
    private List<TeamShopStaticVO> TeamShopTable()
    {
        if (mTeamShopTable == null)
        {
            mTeamShopTable = ReadTable("teamShop", TeamShopStaticVO.Parse);
        }
        return mTeamShopTable;
    }

    /// <summary>The highest team.csv level whose exp the team has reached (1 with an empty table).</summary>
    private int TeamLevel(StandInTeam team)
    {
        int lv = 1;
        foreach (TeamGrowStaticVO row in TeamGrowTable())
        {
            if (team.exp >= row.exp && row.id > lv)
            {
                lv = row.id;
            }
        }
        return lv;
    }

    /// <summary>The exp of the next level, -1 at the top.</summary>
    private int TeamNextExp(StandInTeam team)
    {
        TeamGrowStaticVO next = TeamGrowTable().Find(row => row.id == TeamLevel(team) + 1);
        return next == null ? -1 : next.exp;
    }

    /// <summary>Members a team of this level takes: 20 at level 1, 5 more a level.</summary>
    private int TeamMaxNum(StandInTeam team)
    {
        return 15 + 5 * TeamLevel(team);
    }

    /// <summary>1 leader, 2 vice leader, 0 member (the role info's teamState and the member row's position).</summary>
    private static int TeamJob(StandInTeam team, StandInRole role)
    {
        return team.leader == role ? 1 : (team.vices.Contains(role) ? 2 : 0);
    }

    private static int ValueOf(Dictionary<StandInRole, int> values, StandInRole role)
    {
        int value;
        values.TryGetValue(role, out value);
        return value;
    }

    /// <summary>The role's team where it leads it (or, with vice, also vice-leads it); else null.</summary>
    private StandInTeam LedTeam(StandInRole role, bool vice)
    {
        StandInTeam team;
        mTeamOfRole.TryGetValue(role, out team);
        if (team == null || (team.leader != role && !(vice && team.vices.Contains(role))))
        {
            return null;
        }
        return team;
    }

    /// <summary>The role's team; with none, msgId is answered with ErrServer and null comes back.</summary>
    private StandInTeam OwnTeam(LobbyConnection conn, int msgId)
    {
        StandInTeam team;
        if (!mTeamOfRole.TryGetValue(conn.role, out team))
        {
            conn.Reply(msgId, ErrServer, null);
        }
        return team;
    }

    /// <summary>The role's changed record to its own connection, when it is online.</summary>
    private void PushRoleInfoTo(StandInRole role)
    {
        LobbyConnection conn;
        if (mConns.TryGetValue(role, out conn))
        {
            PushRoleInfo(conn);
        }
    }

    private StTeam TeamRow(StandInTeam team, int rank, StandInRole asker)
    {
        StTeam st = new StTeam();
        StructValues.FillDefaults(st);
        st.teamId = team.teamId;
        st.teamname = team.name;
        st.cosTeamPic = team.logo;
        st.teamleader = team.leader.roleId;
        st.leaderName = team.leader.nickname;
        st.num = team.members.Count;
        st.maxNum = TeamMaxNum(team);
        st.state = team.applicants.Contains(asker) ? 1 : 0;
        st.rank = rank;
        st.exp = team.exp;
        st.teamLv = TeamLevel(team);
        return st;
    }

    /// <summary>813: every team by its exp, most first; the role's own also in the second list.</summary>
    private void GetTeamSumRank(LobbyConnection conn, IRemoteSender request)
    {
        GS2CGetTeamSumRankBack back = (GS2CGetTeamSumRankBack)Back(813, request);
        List<StandInTeam> teams = new List<StandInTeam>(mTeams);
        teams.Sort((a, b) => b.exp.CompareTo(a.exp));
        StandInTeam own;
        mTeamOfRole.TryGetValue(conn.role, out own);
        for (int i = 0; i < teams.Count; i++)
        {
            back.sumRank.Add(TeamRow(teams[i], i + 1, conn.role));
            if (teams[i] == own)
            {
                back.minesumRank.Add(TeamRow(own, i + 1, conn.role));
            }
        }
        conn.Reply(813, 0, back);
    }

    /// <summary>814: teams the role is not in, with room for one more.</summary>
    private void RandomTeam(LobbyConnection conn, IRemoteSender request)
    {
        GS2CRandomTeamBack back = (GS2CRandomTeamBack)Back(814, request);
        foreach (StandInTeam team in mTeams)
        {
            if (!team.members.Contains(conn.role) && team.members.Count < TeamMaxNum(team))
            {
                back.teamInfo.Add(TeamRow(team, mTeams.IndexOf(team) + 1, conn.role));
            }
        }
        conn.Reply(814, 0, back);
    }

    /// <summary>815: teams whose name holds the text sent, in any case.</summary>
    private void GetTeamByName(LobbyConnection conn, C2GSGetTeamByNameAsk request)
    {
        GS2CGetTeamByNameBack back = (GS2CGetTeamByNameBack)Back(815, request);
        foreach (StandInTeam team in mTeams)
        {
            if (team.name.IndexOf(request.teamName, StringComparison.OrdinalIgnoreCase) >= 0)
            {
                back.teamInfo.Add(TeamRow(team, mTeams.IndexOf(team) + 1, conn.role));
            }
        }
        conn.Reply(815, 0, back);
    }

    /// <summary>827: the team of the role asked about; team id -1 when it has none.</summary>
    private void GetOtherRoleTeamInfo(LobbyConnection conn, C2GSGetOtherRoleTeamInfoAsk request)
    {
        GS2CGetOtherRoleTeamInfoBack back = (GS2CGetOtherRoleTeamInfoBack)Back(827, request);
        StOtherTeamInfo st = back.teamInfo;
        StandInTeam team = mTeams.Find(t => t.members.Exists(m => m.roleId == request.roleId));
        st.teamId = -1;
        if (team != null)
        {
            st.teamId = team.teamId;
            st.teamname = team.name;
            st.teamleader = team.leader.roleId;
            st.leaderName = team.leader.nickname;
            st.leadersex = team.leader.sex;
            st.diyPicId = team.leader.diyPicId;
            st.cosDiyPicId = team.leader.cosDiyPicId;
            st.leaderLv = team.leader.lv;
            st.num = team.members.Count;
            st.maxNum = TeamMaxNum(team);
            st.monthRank = TeamsByMonthExp().IndexOf(team) + 1;
            st.exp = team.exp;
            st.expMax = TeamNextExp(team);
            st.notice = team.notice;
            st.teamLv = TeamLevel(team);
            st.cosTeamPic = team.logo;
        }
        conn.Reply(827, 0, back);
    }

    /// <summary>17: a role in no team applies once to a team with room.</summary>
    private void ApplyTeam(LobbyConnection conn, C2GSApplyTeamAsk request)
    {
        StandInTeam team = mTeams.Find(t => t.teamId == request.teamId);
        if (team == null || mTeamOfRole.ContainsKey(conn.role) || team.applicants.Contains(conn.role))
        {
            conn.Reply(17, ErrServer, null);
            return;
        }
        if (team.members.Count >= TeamMaxNum(team))
        {
            conn.Reply(17, ErrorCode.TEAM_FULL, null);
            return;
        }
        team.applicants.Add(conn.role);
        conn.Reply(17, 0, Back(17, request));
    }

    /// <summary>817: the roles applying to the team the role leads or vice-leads.</summary>
    private void GetApplyList(LobbyConnection conn, IRemoteSender request)
    {
        StandInTeam team = LedTeam(conn.role, true);
        if (team == null)
        {
            conn.Reply(817, ErrorCode.NOT_TEAMLEADER, null);
            return;
        }
        GS2CGetApplyListBack back = (GS2CGetApplyListBack)Back(817, request);
        foreach (StandInRole role in team.applicants)
        {
            back.applyList.Add(new StApplyInfo(role.roleId, role.nickname, role.diyPicId, role.cosDiyPicId, role.jifen, 0, role.sex, role.lv));
        }
        conn.Reply(817, 0, back);
    }

    /// <summary>
    /// 24: the leader or a vice leader accepts (state 1) or refuses (0) an application; an accepted
    /// role joins (it must still be in no team, and the team have room). The applicant hears who
    /// answered (25).
    /// </summary>
    private void AnswerApplication(LobbyConnection conn, C2GSInviteResultAsk request)
    {
        StandInTeam team = LedTeam(conn.role, true);
        StandInRole role = team == null ? null : team.applicants.Find(r => r.roleId == request.roleId);
        if (role == null)
        {
            conn.Reply(24, ErrServer, null);
            return;
        }
        if (request.state == 1 && (mTeamOfRole.ContainsKey(role) || team.members.Count >= TeamMaxNum(team)))
        {
            conn.Reply(24, mTeamOfRole.ContainsKey(role) ? ErrServer : ErrorCode.TEAM_FULL, null);
            return;
        }
        team.applicants.Remove(role);
        if (request.state == 1)
        {
            team.members.Add(role);
            mTeamOfRole[role] = team;
            foreach (StandInTeam other in mTeams)
            {
                other.applicants.Remove(role);
            }
            PushRoleInfoTo(role);
        }
        LobbyConnection applicant;
        if (mConns.TryGetValue(role, out applicant))
        {
            applicant.Push(25, 0, new GS2CSendInviteResult(conn.role.nickname, request.state));
        }
        conn.Reply(24, 0, Back(24, request));
    }

    /// <summary>809: the leader makes a member vice leader (state 1) or a member again (2).</summary>
    private void SetViceleader(LobbyConnection conn, C2GSSetViceleaderAsk request)
    {
        StandInTeam team = LedTeam(conn.role, false);
        StandInRole role = team == null ? null : team.members.Find(r => r.roleId == request.roleId);
        if (role == null || role == team.leader)
        {
            conn.Reply(809, team == null ? ErrorCode.NOT_TEAMLEADER : ErrServer, null);
            return;
        }
        team.vices.Remove(role);
        if (request.state == 1)
        {
            team.vices.Add(role);
        }
        PushRoleInfoTo(role);
        conn.Reply(809, 0, Back(809, request));
    }

    /// <summary>20: the leader removes any other member, a vice leader only plain members; the member removed is told (33).</summary>
    private void RemoveTeam(LobbyConnection conn, C2GSRemoveTeamAsk request)
    {
        StandInTeam team = LedTeam(conn.role, true);
        StandInRole role = team == null ? null : team.members.Find(r => r.roleId == request.roleId);
        if (role == null || role == team.leader || (team.leader != conn.role && TeamJob(team, role) != 0))
        {
            conn.Reply(20, ErrServer, null);
            return;
        }
        team.members.Remove(role);
        team.vices.Remove(role);
        mTeamOfRole.Remove(role);
        PushRoleInfoTo(role);
        PushTo(role, 33, new GS2CPushTeamMessageResult(0));
        conn.Reply(20, 0, Back(20, request));
    }

    /// <summary>819: the leader renames the team to a name no other team has, for its price in diamonds.</summary>
    private void ChangeTeamName(LobbyConnection conn, C2GSChangeTeamNameAsk request)
    {
        StandInTeam team = LedTeam(conn.role, false);
        if (team == null || request.teamName == string.Empty)
        {
            conn.Reply(819, ErrServer, null);
            return;
        }
        if (mTeams.Exists(t => t != team && t.name == request.teamName))
        {
            conn.Reply(819, ErrorCode.HAS_TEAMNAME, null);
            return;
        }
        if (conn.role.rmb < TeamRenameCost)
        {
            conn.Reply(819, ErrorCode.RMB_NOT_REQUIRED, null);
            return;
        }
        conn.role.rmb -= TeamRenameCost;
        team.name = request.teamName;
        foreach (StandInRole member in team.members)
        {
            PushRoleInfoTo(member);
        }
        conn.Reply(819, 0, Back(819, request));
    }

    /// <summary>828: the leader or a vice leader sets whether the team takes applications; kept.</summary>
    private void SetGuideApplyState(LobbyConnection conn, C2GSSetGuideApplyStateAsk request)
    {
        StandInTeam team = LedTeam(conn.role, true);
        if (team == null)
        {
            conn.Reply(828, ErrorCode.NOT_TEAMLEADER, null);
            return;
        }
        team.applyState = request.state;
        conn.Reply(828, 0, Back(828, request));
    }

    /// <summary>1406 (dissolve) and 1407 (transfer): a new code for the leader, printed here.</summary>
    private void TeamCode(LobbyConnection conn, int msgId, IRemoteSender request)
    {
        if (LedTeam(conn.role, false) == null)
        {
            conn.Reply(msgId, ErrorCode.NOT_TEAMLEADER, null);
            return;
        }
        string code = mCodeRandom.Next(1000, 10000).ToString();
        mTeamCodes[conn.role] = code;
        Console.WriteLine("team code " + conn.role.nickname + " " + code);
        conn.Reply(msgId, 0, Back(msgId, request));
    }

    /// <summary>Whether code is the one last printed for the role; a right code is used up.</summary>
    private bool TakeTeamCode(StandInRole role, string code)
    {
        string kept;
        if (!mTeamCodes.TryGetValue(role, out kept) || kept != code)
        {
            return false;
        }
        mTeamCodes.Remove(role);
        return true;
    }

    /// <summary>829: the leader, with the code, hands the team to another member.</summary>
    private void TransferTeamLeader(LobbyConnection conn, C2GSTransferTeamLeaderAsk request)
    {
        StandInTeam team = LedTeam(conn.role, false);
        StandInRole role = team == null ? null : team.members.Find(r => r.roleId == request.roleId);
        if (role == null || role == conn.role)
        {
            conn.Reply(829, ErrServer, null);
            return;
        }
        if (!TakeTeamCode(conn.role, request.code))
        {
            conn.Reply(829, ErrorCode.CODE_ERROR, null);
            return;
        }
        team.leader = role;
        team.vices.Remove(role);
        team.members.Remove(role);
        team.members.Insert(0, role);
        mLeaderSeen[conn.role] = new KeyValuePair<StandInTeam, StandInRole>(team, role);
        PushRoleInfoTo(role);
        PushRoleInfo(conn);
        conn.Reply(829, 0, Back(829, request));
    }

    /// <summary>818: the members by their contribution, most first.</summary>
    private void GetTeamDailyRank(LobbyConnection conn, IRemoteSender request)
    {
        StandInTeam team = OwnTeam(conn, 818);
        if (team == null)
        {
            return;
        }
        GS2CGetTeamDailyRankBack back = (GS2CGetTeamDailyRankBack)Back(818, request);
        List<StandInRole> members = new List<StandInRole>(team.members);
        members.Sort((a, b) => ValueOf(team.contribution, b).CompareTo(ValueOf(team.contribution, a)));
        for (int i = 0; i < members.Count; i++)
        {
            StandInRole member = members[i];
            back.teamExpRank.Add(new StTeamRank(member.roleId, member.nickname, member.diyPicId, member.cosDiyPicId,
                ValueOf(team.contribution, member), member.sex, member.lv, i + 1, TeamJob(team, member), 0, 1));
        }
        conn.Reply(818, 0, back);
    }

    /// <summary>802: the role's team coins; the shop rows whose ball the role owns are taken.</summary>
    private void GetTeamShop(LobbyConnection conn, IRemoteSender request)
    {
        StandInTeam team = OwnTeam(conn, 802);
        if (team == null)
        {
            return;
        }
        GS2CGetTeamShopBack back = (GS2CGetTeamShopBack)Back(802, request);
        back.teamCoin = ValueOf(team.coins, conn.role);
        foreach (TeamShopStaticVO row in TeamShopTable())
        {
            if (row.goodstype == 0 && BallsOf(conn.role).Contains(row.goodsId))
            {
                back.spores.Add(new StSporeInfo(row.id, row.time.ToString()));
            }
        }
        conn.Reply(802, 0, back);
    }

    /// <summary>803: a shop row's ball for its price in the role's team coins.</summary>
    private void BuyTeamShop(LobbyConnection conn, C2GSBuyTeamShopAsk request)
    {
        StandInTeam team;
        mTeamOfRole.TryGetValue(conn.role, out team);
        TeamShopStaticVO row = TeamShopTable().Find(r => r.id == request.id);
        if (team == null || row == null || row.goodstype != 0 || BallsOf(conn.role).Contains(row.goodsId))
        {
            conn.Reply(803, ErrServer, null);
            return;
        }
        if (ValueOf(team.coins, conn.role) < row.price)
        {
            conn.Reply(803, ErrorCode.TEAMCOIN_NOT_REQUIRED, null);
            return;
        }
        team.coins[conn.role] = ValueOf(team.coins, conn.role) - row.price;
        BallsOf(conn.role).Add(row.goodsId);
        PushRoleInfo(conn);
        conn.Reply(803, 0, Back(803, request));
    }

    /// <summary>823: diamond donations left today, the team's material and its cap, the role's contribution and its cap.</summary>
    private void GetGuideDonateInfo(LobbyConnection conn, IRemoteSender request)
    {
        StandInTeam team = OwnTeam(conn, 823);
        if (team == null)
        {
            return;
        }
        GS2CGetGuideDonateInfoBack back = (GS2CGetGuideDonateInfoBack)Back(823, request);
        back.zuanshiCount = Math.Max(0, TeamDonatesADay - ValueOf(team.diamondDonations, conn.role));
        back.cailiaoShangxian = TeamMaterialMax;
        back.cailiaoValue = team.material;
        back.dailyDonateCount = ValueOf(team.contribution, conn.role);
        back.teamExpCount = TeamContributionMax;
        conn.Reply(823, 0, back);
    }

    /// <summary>
    /// 822: type 0 gives the diamond price, type 1 the items sent (owned ones only, up to the
    /// material cap); the team gets the value as exp, the role as contribution and team coins.
    /// </summary>
    private void GuideDonate(LobbyConnection conn, C2GSGuideDonateAsk request)
    {
        StandInTeam team;
        mTeamOfRole.TryGetValue(conn.role, out team);
        int value = 0;
        if (team != null && request.type == 0)
        {
            if (conn.role.rmb < TeamDonateRmb)
            {
                conn.Reply(822, ErrorCode.RMB_NOT_REQUIRED, null);
                return;
            }
            conn.role.rmb -= TeamDonateRmb;
            value = TeamDonateRmb;
            team.diamondDonations[conn.role] = ValueOf(team.diamondDonations, conn.role) + 1;
        }
        else if (team != null)
        {
            Dictionary<int, int> owned = ItemsOf(conn.role);
            foreach (StItemInfo given in request.value)
            {
                ItemStaticVO item = Item(given.id);
                int num;
                if (item == null || given.num <= 0 || !owned.TryGetValue(given.id, out num) || num < given.num
                    || team.material + value + given.num * item.guideValue > TeamMaterialMax)
                {
                    continue;
                }
                owned[given.id] = num - given.num;
                if (owned[given.id] == 0)
                {
                    owned.Remove(given.id);
                }
                value += given.num * item.guideValue;
            }
            team.material += value;
        }
        if (team == null)
        {
            conn.Reply(822, ErrServer, null);
            return;
        }
        team.donations++;
        AddToLedger(team, conn.role, value);
        PushRoleInfo(conn);
        GS2CGuideDonateBack back = (GS2CGuideDonateBack)Back(822, request);
        back.teamCoin = value;
        back.teamExp = value;
        back.state = 0;
        conn.Reply(822, 0, back);
    }

    /// <summary>The team's ledger: the value as the team's exp, the role's contribution and its team coins.</summary>
    private void AddToLedger(StandInTeam team, StandInRole role, int value)
    {
        team.exp += value;
        team.contribution[role] = ValueOf(team.contribution, role) + value;
        team.coins[role] = ValueOf(team.coins, role) + value;
    }

    /// <summary>
    /// 812: the rows of teamTask.csv with the team's progress: task 1 counts its donations, task 2
    /// its members; state 1 once the progress reaches the row's maxNum.
    /// </summary>
    private void GetTeamTask(LobbyConnection conn, IRemoteSender request)
    {
        StandInTeam team = OwnTeam(conn, 812);
        if (team == null)
        {
            return;
        }
        GS2CGetTeamTaskBack back = (GS2CGetTeamTaskBack)Back(812, request);
        if (mTeamTaskTable == null)
        {
            mTeamTaskTable = ReadTable("teamTask", TeamTaskStaticVO.Parse);
        }
        foreach (TeamTaskStaticVO row in mTeamTaskTable)
        {
            int progress = row.id == 1 ? team.donations : (row.id == 2 ? team.members.Count : 0);
            progress = Math.Min(progress, (int)row.maxNum);
            back.teamTask.Add(new StTeamTask(row.id, progress, progress >= row.maxNum ? 1 : 0));
        }
        conn.Reply(812, 0, back);
    }
}
