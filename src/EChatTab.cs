/// <summary>
/// Chat window tabs. The values are ChatModel's chat tunnels: 1 world, 2 guild (team), 5 private.
/// </summary>
public enum EChatTab
{
    world = 1,
    team = 2,
    pm = 5
}
