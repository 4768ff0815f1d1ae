/*
 * Represents a team summary of twelve fields in one object array whose index order follows the
 * constructor parameters, with longs at slots 0 and 2, strings at 1, 3 and 10, and ints elsewhere.
 * On the first write, getFieldList sees the null array and calls InitializeStruct, which allocates
 * twelve slots and stores each type name; the setter then overwrites its own slot. Getters cast
 * the raw array, so they rely on that earlier write.
 */
using UnityEngine;
using PokeSockets;




public class StTeam : IRemoteStruct
{
    private object[] fieldList;
    /// <summary>
    /// 构造函数
    /// </summary>
    /// <param name="teamId"> 战队ID</param>
    /// <param name="teamname"> 战队名字</param>
    /// <param name="teamleader"> 战队队长ROLEID</param>
    /// <param name="leaderName"> 队长昵称</param>
    /// <param name="num"> 当前人数</param>
    /// <param name="maxNum"> 最大人数</param>
    /// <param name="state"> 加队是否需要验证  1、不需要验证  2、需要验证</param>
    /// <param name="rank"> 战队排名</param>
    /// <param name="exp"> 经验值</param>
    /// <param name="teamPic"> 战队徽标</param>
    /// <param name="cosTeamPic"> 扩展徽标</param>
    /// <param name="teamLv"> 战队等级</param>
    public StTeam(long teamId, string teamname, long teamleader, string leaderName, int num, int maxNum, int state, int rank, int exp, int teamPic, string cosTeamPic, int teamLv)
    {
        // teamId is set first, so its setter is the one that allocates the array; the eleven later
        // setters only overwrite slots.
        this.teamId = teamId;
        this.teamname = teamname;
        this.teamleader = teamleader;
        this.leaderName = leaderName;
        this.num = num;
        this.maxNum = maxNum;
        this.state = state;
        this.rank = rank;
        this.exp = exp;
        this.teamPic = teamPic;
        this.cosTeamPic = cosTeamPic;
        this.teamLv = teamLv;
    }

    public StTeam()
    {
    }

    /// <summary>
    /// 初始化类
    /// </summary>
public void InitializeStruct()
    {
// These indices must line up with the properties below, e.g. slot 9 is "int" for teamPic and slot
// 10 is "string" for cosTeamPic, so moving a field means changing both places.
fieldList =new object[12];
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
		fieldList[10] = "string";
		fieldList[11] = "int";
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
        // Slot 2 must hold a boxed long; an int boxed into that slot would not unbox here.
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
        
    /// <summary>
    /// state is a plain int at index 6; the constructor docs give 1 and 2 as its values, but any
    /// int is stored.
    /// </summary>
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
        
    public int teamPic
    {
        get { return (int)fieldList[9]; }
        set{ getFieldList[9] = value; }
    }
        
    public string cosTeamPic
    {
        get { return (string)fieldList[10]; }
        set{ getFieldList[10] = value; }
    }
        
    public int teamLv
    {
        get { return (int)fieldList[11]; }
        set{ getFieldList[11] = value; }
    }
    }
