/// <summary>
/// Tabs of InfoUIWin.
/// </summary>
public enum infoType
{
    grxx,
    bsxx,
    zhxx,
    cjxx
}
