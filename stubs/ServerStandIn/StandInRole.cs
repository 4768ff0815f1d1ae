// Stands in for the game server's record of one role (kept in memory for the life of the process).
using System;
using System.Collections.Generic;

/// <summary>
/// What the stand-in remembers of a role; a new role starts at level 10 (teams open there, the exp
/// the role table asks for it) with 2000 diamonds (a team, its rename and a donation among the
/// rest), ball 1 as its picture and equip 1 (ids the CSV tables hold).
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
    public long exp = 45;
    public long coin = 1000;
    public int rmb = 2000;
    public int power = 5;
    public int currentEquipId = 1;
    public int duanwei = 1;
    public string country = string.Empty;
    public string addr = string.Empty;
    public int winCount = 0, maxWeight = 0, killNum = 0, jifen = 0;
    // Battles played, the most kills in one and the best place in one (-1 before any).
    public int battleNum = 0, killMax = 0, topRank = -1;
    public int voiceFlag = 0;
    // Info, roles and items (Replies.Info): location hidden (1) or shown (0), foods eaten in
    // battles, achievement stages taken, the day the share coins were paid, photo wall file ids.
    public int ipState = 0;
    public int eatCount = 0;
    public List<int> achievementsTaken = new List<int>();
    public DateTime shareCoinDay = DateTime.MinValue;
    public List<string> photos = new List<string>();
    // Store (Replies.StoreGoods): the spore worn, 0 for none.
    public int sporeId = 0;
    // Flowers and horns owned (bought in the store), the double-friend block for private talk
    // (2605: 1 on), feedback sent (2601).
    public int flower = 0;
    public int radio = 0;
    public int pingbiState = 0;
    public int feedbackSent = 0;
    // Battles with other players: who ate this role and how often (219), the expert result its
    // client never got (1200), its energy coming back (1203).
    public System.Collections.Generic.Dictionary<StandInRole, int> enemies = new System.Collections.Generic.Dictionary<StandInRole, int>();
    public GS2CVHModeReward vhResult;
    // Since when the next energy point has been coming back.
    public System.DateTime powerFrom = System.DateTime.UtcNow;
}
