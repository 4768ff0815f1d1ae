/// <summary>
/// Tabs of SocialUIWin; noneteam is the team tab of a player without a team.
/// </summary>
public enum ESocialType
{
    info,
    photo,
    season,
    team,
    noneteam,
    record
}
