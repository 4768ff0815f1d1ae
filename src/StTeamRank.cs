/*
 * Stores a member row for a team ranking, a long role id, two strings and eight ints, in an
 * eleven-slot object array ordered as the constructor parameters. Setters go through getFieldList,
 * so the first write allocates the array with InitializeStruct and seeds each slot with a type
 * name; getters unbox the raw array and need that write to have happened. The layout differs from
 * StTeamRoleRank although both have eleven slots, so the two are not interchangeable by index.
 */
using UnityEngine;
using PokeSockets;




public class StTeamRank : IRemoteStruct
{
    private object[] fieldList;
    /// <summary>
    /// 构造函数
    /// </summary>
    /// <param name="roleId"> ROLEID</param>
    /// <param name="nickname"> 昵称</param>
    /// <param name="diyPicId"> 自定义头像</param>
    /// <param name="cosDiyPicId"> 自定义头像</param>
    /// <param name="count"> count</param>
    /// <param name="sex"> 性别</param>
    /// <param name="lv"> 等级</param>
    /// <param name="rank"> 排位</param>
    /// <param name="teamState"> 房间状态 1等待中 2 排队中 3 赢 4 输</param>
    /// <param name="roomType"> 房间类型</param>
    /// <param name="state"> 状态</param>
    public StTeamRank(long roleId, string nickname, int diyPicId, string cosDiyPicId, int count, int sex, int lv, int rank, int teamState, int roomType, int state)
    {
        // Setting roleId first allocates the array; the other ten setters only overwrite their
        // slots.
        this.roleId = roleId;
        this.nickname = nickname;
        this.diyPicId = diyPicId;
        this.cosDiyPicId = cosDiyPicId;
        this.count = count;
        this.sex = sex;
        this.lv = lv;
        this.rank = rank;
        this.teamState = teamState;
        this.roomType = roomType;
        this.state = state;
    }

    /// <summary>
    /// Leaves fieldList null; reading a property before any write throws NullReferenceException.
    /// </summary>
    public StTeamRank()
    {
    }

    /// <summary>
    /// 初始化类
    /// </summary>
public void InitializeStruct()
    {
// One type name per property; slot 3 is "string" because cosDiyPicId is text, while diyPicId at
// slot 2 is an int.
fieldList =new object[11];
        fieldList[0] = "long";
		fieldList[1] = "string";
		fieldList[2] = "int";
		fieldList[3] = "string";
		fieldList[4] = "int";
		fieldList[5] = "int";
		fieldList[6] = "int";
		fieldList[7] = "int";
		fieldList[8] = "int";
		fieldList[9] = "int";
		fieldList[10] = "int";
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
    
    public long roleId
    {
        get { return (long)fieldList[0]; }
        set{ getFieldList[0] = value; }
    }
        
    public string nickname
    {
        get { return (string)fieldList[1]; }
        set{ getFieldList[1] = value; }
    }
        
    public int diyPicId
    {
        get { return (int)fieldList[2]; }
        set{ getFieldList[2] = value; }
    }
        
    public string cosDiyPicId
    {
        get { return (string)fieldList[3]; }
        set{ getFieldList[3] = value; }
    }
        
    public int count
    {
        get { return (int)fieldList[4]; }
        set{ getFieldList[4] = value; }
    }
        
    public int sex
    {
        get { return (int)fieldList[5]; }
        set{ getFieldList[5] = value; }
    }
        
    public int lv
    {
        get { return (int)fieldList[6]; }
        set{ getFieldList[6] = value; }
    }
        
    public int rank
    {
        get { return (int)fieldList[7]; }
        set{ getFieldList[7] = value; }
    }
        
    public int teamState
    {
        // teamState at index 8 is a plain int; the room states listed in the constructor docs are
        // not enforced here.
        get { return (int)fieldList[8]; }
        set{ getFieldList[8] = value; }
    }
        
    public int roomType
    {
        get { return (int)fieldList[9]; }
        set{ getFieldList[9] = value; }
    }
        
    public int state
    {
        get { return (int)fieldList[10]; }
        set{ getFieldList[10] = value; }
    }
    }
