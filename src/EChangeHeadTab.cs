/// <summary>
/// Tabs of ChooseHeadPop: system heads and DIY heads.
/// </summary>
public enum EChangeHeadTab
{
    sys,
    diy
}
