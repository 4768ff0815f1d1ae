/// <summary>
/// Tabs of TeamMumberWin: all-time and daily member ranking.
/// </summary>
public enum teamNumberType
{
    all,
    daily
}
