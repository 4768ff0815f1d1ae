/// <summary>
/// Tabs of RankSeasonWin.
/// </summary>
public enum RankSeasonTab
{
    all,
    day,
    week
}
