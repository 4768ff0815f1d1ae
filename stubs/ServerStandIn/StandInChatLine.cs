// Stands in for the game server's record of one chat line (kept in memory for the life of the process).
/// <summary>
/// A line a client sent in this run: who said it on which tunnel (1 world, 2 team, 4 horn,
/// 5 private, then to whom), the text as sent and the time in milliseconds as the client reads it.
/// </summary>
public class StandInChatLine
{
    public StandInRole speaker;
    public StandInRole to;
    public int tunnel;
    public string content;
    public string time;
}
