// Stands in for the game server's record of one poll (kept in memory for the life of the process).
using System.Collections.Generic;

/// <summary>A poll the stand-in holds: its text, its options and the option each role chose.</summary>
public class StandInVote
{
    public long id;
    public string title;
    public string content;
    public List<string> options = new List<string>();
    public Dictionary<StandInRole, int> choices = new Dictionary<StandInRole, int>();
    public bool closed;
}
