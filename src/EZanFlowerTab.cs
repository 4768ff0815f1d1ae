/// <summary>
/// Tabs of ZanRankUIWin: likes and flowers.
/// </summary>
public enum EZanFlowerTab
{
    zan,
    flower
}
