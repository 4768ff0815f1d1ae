// Stands in for the game server's season: the score a battle gives, the title it reaches, the role's season record.
using System.Collections.Generic;

/// <summary>
/// A solo battle's end gives the role FirstPlaceScore season points (every place scores as the
/// first: no table says otherwise), its title (duanwei) becomes the highest row of season.csv whose score it has
/// reached, and a RefreshRoleInfo (29) tells the client before the result does, so InfoModel
/// shows SeasonJifenShow. The season record (2001) is this run's one season.
/// </summary>
public partial class Replies
{
    private const int FirstPlaceScore = 10;
    // Every role plays in this run's season, the first.
    private const int SeasonCount = 1;

    private List<SeasonStaticVO> mSeasonTable;

    private void SeasonScore(StandInRole role, LobbyConnection conn)
    {
        role.jifen += FirstPlaceScore;
        if (mSeasonTable == null)
        {
            mSeasonTable = ReadTable("season", SeasonStaticVO.Parse);
        }
        int reached = -1;
        foreach (SeasonStaticVO vo in mSeasonTable)
        {
            if (vo.score <= role.jifen && vo.score > reached)
            {
                reached = vo.score;
                role.duanwei = vo.id;
            }
        }
        PushRoleInfo(conn);
    }

    /// <summary>2001: the asked role's title, score and place in the season list.</summary>
    private void GetSeasonInfo(LobbyConnection conn, C2GSGetSeasonInfoAsk request)
    {
        StandInRole role = RoleById(request.roleId);
        List<StSeasonInfo> seasons = new List<StSeasonInfo>();
        if (role != null)
        {
            seasons.Add(new StSeasonInfo(SeasonCount, role.duanwei, role.jifen, RankedRoles(r => r.jifen).IndexOf(role) + 1));
        }
        conn.Reply(2001, 0, new GS2CGetSeasonInfoBack(seasons));
    }
}
