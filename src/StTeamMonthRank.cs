/*
 * Holds one monthly team ranking row as thirteen values in an object array, in the same order as
 * StTeam except for an extra monthExp int at index 9, which shifts teamPic, cosTeamPic and teamLv
 * one slot later. The array appears on the first write: setters read getFieldList, which calls
 * InitializeStruct to allocate the array and seed each slot with its type name. Getters cast the
 * array without that check.
 */
using UnityEngine;
using PokeSockets;




public class StTeamMonthRank : IRemoteStruct
{
    private object[] fieldList;
    /// <summary>
    /// 构造函数
    /// </summary>
    /// <param name="teamId"> 战队id</param>
    /// <param name="teamname"> 战队名字</param>
    /// <param name="teamleader"> 战队队长ROLEID</param>
    /// <param name="leaderName"> 队长昵称</param>
    /// <param name="num"> 当前人数</param>
    /// <param name="maxNum"> 最大人数</param>
    /// <param name="state"> 加队是否需要验证  1、不需要验证  2、需要验证</param>
    /// <param name="rank"> 排名</param>
    /// <param name="exp"> 经验值</param>
    /// <param name="monthExp"> 月经验值</param>
    /// <param name="teamPic"> 战队徽标</param>
    /// <param name="cosTeamPic"> 扩展徽标</param>
    /// <param name="teamLv"> 战队等级</param>
    public StTeamMonthRank(long teamId, string teamname, long teamleader, string leaderName, int num, int maxNum, int state, int rank, int exp, int monthExp, int teamPic, string cosTeamPic, int teamLv)
    {
        // Each argument passes through a setter, so the first one allocates the array and the
        // thirteen assignments together leave no type-name string in place.
        this.teamId = teamId;
        this.teamname = teamname;
        this.teamleader = teamleader;
        this.leaderName = leaderName;
        this.num = num;
        this.maxNum = maxNum;
        this.state = state;
        this.rank = rank;
        this.exp = exp;
        this.monthExp = monthExp;
        this.teamPic = teamPic;
        this.cosTeamPic = cosTeamPic;
        this.teamLv = teamLv;
    }

    public StTeamMonthRank()
    {
    }

    /// <summary>
    /// 初始化类
    /// </summary>
public void InitializeStruct()
    {
// Thirteen slots, indices 0 to 12; the seeded names give the expected boxed type per slot, e.g.
// slot 11 "string" for cosTeamPic and slot 12 "int" for teamLv.
fieldList =new object[13];
        fieldList[0] = "long";
		fieldList[1] = "string";
		fieldList[2] = "long";
		fieldList[3] = "string";
		fieldList[4] = "int";
		fieldList[5] = "int";
		fieldList[6] = "int";
		fieldList[7] = "int";
		fieldList[8] = "int";
		fieldList[9] = "int";
		fieldList[10] = "int";
		fieldList[11] = "string";
		fieldList[12] = "int";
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
		return null;
    }
    
    public long teamId
    {
        get { return (long)fieldList[0]; }
        set{ getFieldList[0] = value; }
    }
        
    public string teamname
    {
        get { return (string)fieldList[1]; }
        set{ getFieldList[1] = value; }
    }
        
    public long teamleader
    {
        get { return (long)fieldList[2]; }
        set{ getFieldList[2] = value; }
    }
        
    public string leaderName
    {
        get { return (string)fieldList[3]; }
        set{ getFieldList[3] = value; }
    }
        
    public int num
    {
        get { return (int)fieldList[4]; }
        set{ getFieldList[4] = value; }
    }
        
    public int maxNum
    {
        get { return (int)fieldList[5]; }
        set{ getFieldList[5] = value; }
    }
        
    public int state
    {
        get { return (int)fieldList[6]; }
        set{ getFieldList[6] = value; }
    }
        
    public int rank
    {
        get { return (int)fieldList[7]; }
        set{ getFieldList[7] = value; }
    }
        
    public int exp
    {
        get { return (int)fieldList[8]; }
        set{ getFieldList[8] = value; }
    }
        
    /// <summary>
    /// monthExp at index 9 is separate from exp at index 8; both are plain ints and no relation
    /// between them is enforced.
    /// </summary>
    public int monthExp
    {
        get { return (int)fieldList[9]; }
        set{ getFieldList[9] = value; }
    }
        
    public int teamPic
    {
        get { return (int)fieldList[10]; }
        set{ getFieldList[10] = value; }
    }
        
    public string cosTeamPic
    {
        get { return (string)fieldList[11]; }
        set{ getFieldList[11] = value; }
    }
        
    public int teamLv
    {
        // On a parameterless instance where only earlier properties were set, this unboxes the
        // string "int" and throws InvalidCastException.
        get { return (int)fieldList[12]; }
        set{ getFieldList[12] = value; }
    }
    }
