/// <summary>
/// Which list TeamBattleAddMumberWin is opened for: hy (friends) or dy (subscribers).
/// </summary>
public enum chooseType
{
    hy,
    dy
}
