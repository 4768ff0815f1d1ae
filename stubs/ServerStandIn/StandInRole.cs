// Stands in for the game server's record of one role (kept in memory for the life of the process).
/// <summary>
/// What the stand-in remembers of a role; a new role starts at level 10 (teams open there) with
/// 1000 diamonds, ball 1 as its picture and equip 1 (ids the CSV tables hold).
/// </summary>
public class StandInRole
{
    public long roleId;
    public string accountId;
    public string password;
    public string devId;
    public string nickname;
    public int picId = 1;
    public int diyPicId = -1;
    public string cosDiyPicId = string.Empty;
    public int sex = 0;
    public int lv = 10;
    public long exp = 0;
    public long coin = 1000;
    public int rmb = 1000;
    public int power = 5;
    public int currentEquipId = 1;
    public int duanwei = 1;
    public string country = string.Empty;
    public string addr = string.Empty;
    public int winCount = 0, maxWeight = 0, killNum = 0, jifen = 0;
    public int voiceFlag = 0;
    // Battles with other players: who ate this role and how often (219), the expert result its
    // client never got (1200), its share of its team's exp and coin from its battles, its energy
    // coming back (1203).
    public System.Collections.Generic.Dictionary<StandInRole, int> enemies = new System.Collections.Generic.Dictionary<StandInRole, int>();
    public GS2CVHModeReward vhResult;
    public int teamExp = 0, teamCoin = 0;
    // Since when the next energy point has been coming back.
    public System.DateTime powerFrom = System.DateTime.UtcNow;
}
