// Stands in for the game server's record of one team (kept in memory for the life of the process).
using System.Collections.Generic;

/// <summary>
/// A team a client made in this run: its name and notice as sent, its leader first among the
/// members; its vice leaders and the roles applying to it; the exp its members donated or ate in
/// battle (the team level follows team.csv), the material given and each member's contribution and team coins.
/// </summary>
public class StandInTeam
{
    public long teamId;
    public string name;
    public string notice;
    public StandInRole leader;
    public List<StandInRole> members = new List<StandInRole>();
    public List<StandInRole> vices = new List<StandInRole>();
    public List<StandInRole> applicants = new List<StandInRole>();
    public int applyState = 0;
    public int exp = 0;
    public int material = 0;
    public int donations = 0;
    public Dictionary<StandInRole, int> contribution = new Dictionary<StandInRole, int>();
    public Dictionary<StandInRole, int> coins = new Dictionary<StandInRole, int>();
    // Each member's diamond donations (822 type 0), which the donations left (823) count.
    public Dictionary<StandInRole, int> diamondDonations = new Dictionary<StandInRole, int>();
    // The logo uploaded (a cloud file id) and the logo changes left.
    public string logo = string.Empty;
    public int logoChangesLeft = 2;
}
