/// <summary>
/// Tabs of FriendUIWin, in the order the window lists them.
/// </summary>
public enum EFriendType
{
    hufen,
    follow,
    fans,
    enemy,
    pingbi
}
