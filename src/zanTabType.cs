/// <summary>
/// Sub tabs of ZanRankUIWin, in the order the window lists them.
/// </summary>
public enum zanTabType
{
    day,
    week,
    all
}
