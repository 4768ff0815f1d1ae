/// <summary>
/// Tabs of TeamRankUIWin: all-time and monthly team ranking.
/// </summary>
public enum teamRankType
{
    all,
    month
}
