/// <summary>
/// Rank lists; the value is sent as GetRankAsk.rankType and compared with StRank.rankType.
/// </summary>
public enum rankType
{
    lv,
    win,
    weight,
    achievement,
    kill
}
