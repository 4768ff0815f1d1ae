/// <summary>
/// Room types as the server sends them (roomType) and as BeginPlay asks for them: 0 novice,
/// 1 expert, 2 team battle, 3 idle, -1 offline (lang.cs room_tip_type0..3, role_state_0).
/// </summary>
public enum ERoomType
{
    lx = -1,
    normal = 0,
    gs = 1,
    tz = 2,
    kx = 3,
    // No number is implied by the code for these two.
    YanLian,
    BanYi
}
