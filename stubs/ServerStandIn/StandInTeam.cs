// Stands in for the game server's record of one team (kept in memory for the life of the process).
using System.Collections.Generic;

/// <summary>
/// A team a client made in this run: its name and notice as sent, its leader first among the
/// members.
/// </summary>
public class StandInTeam
{
    public long teamId;
    public string name;
    public string notice;
    public StandInRole leader;
    public List<StandInRole> members = new List<StandInRole>();
}
