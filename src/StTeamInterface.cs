using UnityEngine;
using PokeSockets;




/// <summary>
/// Holds the eighteen fields of a team panel in a single object array ordered as the constructor
/// parameters. Assigning any property goes through getFieldList, which allocates all eighteen slots
/// via InitializeStruct on first use and fills them with type names; the setter then replaces its
/// slot. Reading a property casts the slot directly, so properties may only be read after the array
/// exists and the slot holds a value of the matching type.
/// </summary>
public class StTeamInterface : IRemoteStruct
{
    /// <summary>
    /// Position i belongs to exactly one property for both reading and writing, e.g. index 6 to
    /// teamNum and index 17 to applyState.
    /// </summary>
    private object[] fieldList;
    /// <summary>
    /// 构造函数
    /// </summary>
    /// <param name="teamLevel"> /战队等级</param>
    /// <param name="teamId"> 战队ID</param>
    /// <param name="teamName"> 战队名称</param>
    /// <param name="teamRank"> 排名</param>
    /// <param name="teamExp"> 当前经验值</param>
    /// <param name="leaderName"> 队长名称</param>
    /// <param name="teamNum"> 战队数量</param>
    /// <param name="teamNotice"> 战队公告</param>
    /// <param name="teamPic"> 战队徽标</param>
    /// <param name="cosTeamPic"> 自选战队徽标</param>
    /// <param name="beixuanTeamPic"> 背景</param>
    /// <param name="state"> 战队状态 是否关闭公开  1 关闭    0  公开</param>
    /// <param name="auditCount"> 申请数量</param>
    /// <param name="teamMonthRank"> 月排行</param>
    /// <param name="teamMonthExp"> 月贡献</param>
    /// <param name="dailyExp"> 日贡献</param>
    /// <param name="teamCoin"> 战队金币数量</param>
    /// <param name="applyState"> 申请状态 所属状态 1没有申请战队  2正在申请 3已有战队</param>
    public StTeamInterface(int teamLevel, long teamId, string teamName, int teamRank, int teamExp, string leaderName, string teamNum, string teamNotice, int teamPic, string cosTeamPic, string beixuanTeamPic, int state, int auditCount, int teamMonthRank, int teamMonthExp, int dailyExp, int teamCoin, int applyState)
    {
        // teamLevel is assigned first, so its setter triggers allocation; the seventeen later
        // assignments fill slots 1 to 17.
        this.teamLevel = teamLevel;
        this.teamId = teamId;
        this.teamName = teamName;
        this.teamRank = teamRank;
        this.teamExp = teamExp;
        this.leaderName = leaderName;
        this.teamNum = teamNum;
        this.teamNotice = teamNotice;
        this.teamPic = teamPic;
        this.cosTeamPic = cosTeamPic;
        this.beixuanTeamPic = beixuanTeamPic;
        this.state = state;
        this.auditCount = auditCount;
        this.teamMonthRank = teamMonthRank;
        this.teamMonthExp = teamMonthExp;
        this.dailyExp = dailyExp;
        this.teamCoin = teamCoin;
        this.applyState = applyState;
    }

    public StTeamInterface()
    {
    }

    /// <summary>
    /// 初始化类
    /// </summary>
public void InitializeStruct()
    {
fieldList =new object[18];
        fieldList[0] = "int";
		fieldList[1] = "long";
		fieldList[2] = "string";
		fieldList[3] = "int";
		fieldList[4] = "int";
		fieldList[5] = "string";
		fieldList[6] = "string";
		fieldList[7] = "string";
		fieldList[8] = "int";
		fieldList[9] = "string";
		fieldList[10] = "string";
		fieldList[11] = "int";
		fieldList[12] = "int";
		fieldList[13] = "int";
		fieldList[14] = "int";
		fieldList[15] = "int";
		fieldList[16] = "int";
		fieldList[17] = "int";
   }
    
    /// <summary>
    /// 获取值类型列表
    /// </summary>
    public object[] getFieldList
    {
        get
        {
            if (fieldList == null)
            {
               InitializeStruct();
            }
            return fieldList;
        } 
    }
    
    /// <summary>
    /// 创建自定义子类
    /// </summary>
    public IRemoteStruct CreateListValueST(int propIdx)
    {
		// Returns null whatever propIdx is, so this method builds no nested struct for any field
		// of this layout.
		return null;
    }
    
    public int teamLevel
    {
        get { return (int)fieldList[0]; }
        set{ getFieldList[0] = value; }
    }
        
    public long teamId
    {
        get { return (long)fieldList[1]; }
        set{ getFieldList[1] = value; }
    }
        
    public string teamName
    {
        get { return (string)fieldList[2]; }
        set{ getFieldList[2] = value; }
    }
        
    public int teamRank
    {
        get { return (int)fieldList[3]; }
        set{ getFieldList[3] = value; }
    }
        
    public int teamExp
    {
        get { return (int)fieldList[4]; }
        set{ getFieldList[4] = value; }
    }
        
    public string leaderName
    {
        get { return (string)fieldList[5]; }
        set{ getFieldList[5] = value; }
    }
        
    public string teamNum
    {
        // teamNum is declared a string, not an int, and slot 6 is seeded with "string"; a count
        // stored here must be passed as text.
        get { return (string)fieldList[6]; }
        set{ getFieldList[6] = value; }
    }
        
    public string teamNotice
    {
        get { return (string)fieldList[7]; }
        set{ getFieldList[7] = value; }
    }
        
    public int teamPic
    {
        get { return (int)fieldList[8]; }
        set{ getFieldList[8] = value; }
    }
        
    public string cosTeamPic
    {
        get { return (string)fieldList[9]; }
        set{ getFieldList[9] = value; }
    }
        
    public string beixuanTeamPic
    {
        get { return (string)fieldList[10]; }
        set{ getFieldList[10] = value; }
    }
        
    /// <summary>
    /// state occupies index 11 and accepts any int; the 1 and 0 values in the constructor docs are
    /// not checked.
    /// </summary>
    public int state
    {
        get { return (int)fieldList[11]; }
        set{ getFieldList[11] = value; }
    }
        
    public int auditCount
    {
        get { return (int)fieldList[12]; }
        set{ getFieldList[12] = value; }
    }
        
    public int teamMonthRank
    {
        get { return (int)fieldList[13]; }
        set{ getFieldList[13] = value; }
    }
        
    public int teamMonthExp
    {
        get { return (int)fieldList[14]; }
        set{ getFieldList[14] = value; }
    }
        
    public int dailyExp
    {
        get { return (int)fieldList[15]; }
        set{ getFieldList[15] = value; }
    }
        
    public int teamCoin
    {
        get { return (int)fieldList[16]; }
        set{ getFieldList[16] = value; }
    }
        
    public int applyState
    {
        // applyState is the last slot, index 17, so the array length of 18 set in InitializeStruct
        // is the minimum that keeps this setter in range.
        get { return (int)fieldList[17]; }
        set{ getFieldList[17] = value; }
    }
    }
