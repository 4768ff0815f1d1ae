// Stands in for the game server's personal info answers: nickname change and the achievement list.
using System.Collections.Generic;
using SoyEngine;

public partial class Replies
{
    // The first stage of each achievement chain in the game's own table, read once.
    private List<AchievementStaticVO> mAchievementStarts;

    /// <summary>
    /// Keeps the new nickname for the role and pushes the role's values (29), which is how the
    /// client learns it. The stand-in takes no diamonds for it, so the job tests after this one
    /// find the role's diamonds as they were.
    /// </summary>
    private void ChangeNickname(LobbyConnection conn, C2GSChangeNickNameAsk request)
    {
        if (conn.role == null)
        {
            conn.Reply(37, ErrServer, null);
            return;
        }
        conn.role.nickname = request.nickname;
        conn.Reply(37, 0, Back(37, request));
        PushRoleInfo(conn);
    }

    /// <summary>
    /// Every achievement chain at its first stage, nothing done yet (state -1: not reached); the
    /// stand-in keeps no battle records to count.
    /// </summary>
    private void GetAchievement(LobbyConnection conn, IRemoteSender request)
    {
        if (mAchievementStarts == null)
        {
            mAchievementStarts = ReadTable("achievement", AchievementStaticVO.Parse).FindAll(vo => vo.beign == 1);
        }
        GS2CGetAchievementBack back = (GS2CGetAchievementBack)Back(701, request);
        foreach (AchievementStaticVO vo in mAchievementStarts)
        {
            back.achievementInfo.Add(new StAchievementInfo(vo.id, 0, -1));
        }
        conn.Reply(701, 0, back);
    }
}
