/// <summary>
/// Sub panel shown in MainUIWin: none, role (js), equipment (zb) or team battle (tz).
/// </summary>
public enum EPanelType
{
    close,
    js,
    zb,
    tz
}
