/// <summary>
/// Tabs of StoreUIWin, in the order the window lists them.
/// </summary>
public enum EStoreType
{
    role,
    spore,
    equip,
    dj
}
