// Stands in for the game server's state bits of achievements, enemies, teams, polls and the system notice.
using System.Collections.Generic;

/// <summary>
/// The state bits (Replies.State) whose state other parts keep: 4 a role that ate this one since
/// it last asked for its enemies, 7 an achievement stage reached and not taken that it has not
/// seen, 9 a team it was taken into and has not opened, 10 applications to the team it leads that
/// it has not seen, 21 an open poll it has neither voted in nor opened, 22 its team's leader
/// changed since it opened the team (19, the system notice, is Replies.FeedbackPollNotice's).
/// </summary>
public partial class Replies
{
    private Dictionary<StandInRole, List<StandInRole>> mEnemiesSeen = new Dictionary<StandInRole, List<StandInRole>>();
    private Dictionary<StandInRole, List<int>> mAchievementsSeen = new Dictionary<StandInRole, List<int>>();
    private Dictionary<StandInRole, List<StandInRole>> mApplicantsSeen = new Dictionary<StandInRole, List<StandInRole>>();
    // The team each role last opened, and the team and its leader then.
    private Dictionary<StandInRole, StandInTeam> mTeamSeen = new Dictionary<StandInRole, StandInTeam>();
    private Dictionary<StandInRole, KeyValuePair<StandInTeam, StandInRole>> mLeaderSeen = new Dictionary<StandInRole, KeyValuePair<StandInTeam, StandInRole>>();
    private Dictionary<StandInRole, List<long>> mVotesSeen = new Dictionary<StandInRole, List<long>>();

    /// <summary>The bits of this file for role, added to the others by StateBits.</summary>
    private int StateBits2(StandInRole role)
    {
        StandInTeam team;
        mTeamOfRole.TryGetValue(role, out team);
        StandInTeam teamSeen;
        mTeamSeen.TryGetValue(role, out teamSeen);
        List<long> votesSeen;
        mVotesSeen.TryGetValue(role, out votesSeen);
        int bits = 0;
        bits |= Bit(4, HasNew(mEnemiesSeen, role, new List<StandInRole>(role.enemies.Keys)));
        bits |= Bit(7, HasNew(mAchievementsSeen, role, AchievementsReached(role)));
        bits |= Bit(9, team != null && team.leader != role && team != teamSeen);
        bits |= Bit(10, HasNew(mApplicantsSeen, role, ApplicantsOf(role)));
        bits |= Bit(21, mVotes.Exists(v => !v.closed && !v.choices.ContainsKey(role) && (votesSeen == null || !votesSeen.Contains(v.id))));
        bits |= Bit(22, LeaderChanged(role, team));
        return bits;
    }

    /// <summary>What Asked takes as had for this file's bits.</summary>
    private void Asked2(StandInRole role, int msgId, int flags)
    {
        if (msgId == 219 || Flag(flags, 4))
        {
            mEnemiesSeen[role] = new List<StandInRole>(role.enemies.Keys);
        }
        if (msgId == 701 || Flag(flags, 7))
        {
            mAchievementsSeen[role] = AchievementsReached(role);
        }
        StandInTeam team;
        mTeamOfRole.TryGetValue(role, out team);
        if (Flag(flags, 9))
        {
            mTeamSeen[role] = team;
        }
        if (msgId == 817 || Flag(flags, 10))
        {
            mApplicantsSeen[role] = ApplicantsOf(role);
        }
        if (msgId == 1605 || Flag(flags, 19))
        {
            mSystemNoticeSeen.Add(role);
        }
        if (msgId == 2602 || Flag(flags, 21))
        {
            mVotesSeen[role] = mVotes.ConvertAll(v => v.id);
        }
        if (Flag(flags, 22) && team != null)
        {
            mLeaderSeen[role] = new KeyValuePair<StandInTeam, StandInRole>(team, team.leader);
        }
    }

    /// <summary>The stages, one a chain at most, that the role reached and has not taken (701's state 0).</summary>
    private List<int> AchievementsReached(StandInRole role)
    {
        List<int> reached = new List<int>();
        foreach (AchievementStaticVO vo in AchievementStarts())
        {
            AchievementStaticVO stage = vo;
            while (role.achievementsTaken.Contains(stage.id) && stage.nextId != 0)
            {
                stage = mAchievements[stage.nextId];
            }
            int num = stage.type == 1 ? role.winCount : role.eatCount;
            if (!role.achievementsTaken.Contains(stage.id) && num >= stage.count)
            {
                reached.Add(stage.id);
            }
        }
        return reached;
    }

    /// <summary>The roles applying to the team the role leads or vice-leads.</summary>
    private List<StandInRole> ApplicantsOf(StandInRole role)
    {
        StandInTeam team = LedTeam(role, true);
        return team == null ? new List<StandInRole>() : new List<StandInRole>(team.applicants);
    }

    /// <summary>Whether the role's team has had another leader since the role last opened it; a team first seen is taken as seen.</summary>
    private bool LeaderChanged(StandInRole role, StandInTeam team)
    {
        if (team == null)
        {
            return false;
        }
        KeyValuePair<StandInTeam, StandInRole> seen;
        if (!mLeaderSeen.TryGetValue(role, out seen) || seen.Key != team)
        {
            mLeaderSeen[role] = new KeyValuePair<StandInTeam, StandInRole>(team, team.leader);
            return false;
        }
        return seen.Value != team.leader;
    }
}
