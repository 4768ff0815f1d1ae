/// <summary>
/// Tabs of RoleAndSkillWin: roles (js) and equipment.
/// </summary>
public enum ERoleTab
{
    js,
    equip
}
