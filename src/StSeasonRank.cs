/*
 * Stores one season ranking row of eleven fields, a long, two strings and eight ints, in a single
 * boxed object array indexed in constructor-parameter order. The first setter call reaches
 * getFieldList, which runs InitializeStruct to allocate eleven slots holding type names, and each
 * setter then writes its value into its slot. Getters skip that lazy path and cast the slot
 * straight to the property type.
 */
using UnityEngine;
using PokeSockets;




public class StSeasonRank : IRemoteStruct
{
    /// <summary>
    /// Null until getFieldList or a setter first runs; index i holds either the type name written
    /// by InitializeStruct or the value stored by the matching property's setter.
    /// </summary>
    private object[] fieldList;
    /// <summary>
    /// 构造函数
    /// </summary>
    /// <param name="roleId"> 玩家ID</param>
    /// <param name="rank"> 排名</param>
    /// <param name="nickname"> 昵称</param>
    /// <param name="count"> 赛季排名场次</param>
    /// <param name="roomType"> 房间类型</param>
    /// <param name="state"> 状态</param>
    /// <param name="diyPicId"> 自定义头像</param>
    /// <param name="cosDiyPicId"> 自定义头像</param>
    /// <param name="score"> 赛季积分</param>
    /// <param name="title"> 赛季称号</param>
    /// <param name="sex"> 性别</param>
    public StSeasonRank(long roleId, int rank, string nickname, int count, int roomType, int state, int diyPicId, string cosDiyPicId, int score, int title, int sex)
    {
        // The roleId setter allocates the array, and the ten assignments after it fill the
        // remaining slots, so after this constructor no slot still holds a type-name string.
        this.roleId = roleId;
        this.rank = rank;
        this.nickname = nickname;
        this.count = count;
        this.roomType = roomType;
        this.state = state;
        this.diyPicId = diyPicId;
        this.cosDiyPicId = cosDiyPicId;
        this.score = score;
        this.title = title;
        this.sex = sex;
    }

    /// <summary>
    /// Leaves fieldList null, so reading any property before a setter or getFieldList runs throws a
    /// NullReferenceException.
    /// </summary>
    public StSeasonRank()
    {
    }

    /// <summary>
    /// 初始化类
    /// </summary>
public void InitializeStruct()
    {
fieldList =new object[11];
        fieldList[0] = "long";
		fieldList[1] = "int";
		fieldList[2] = "string";
		fieldList[3] = "int";
		fieldList[4] = "int";
		fieldList[5] = "int";
		fieldList[6] = "int";
		fieldList[7] = "string";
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
        // The cast is an unbox and needs a boxed long; a slot still holding "long" throws an
        // InvalidCastException.
        get { return (long)fieldList[0]; }
        set{ getFieldList[0] = value; }
    }
        
    public int rank
    {
        get { return (int)fieldList[1]; }
        set{ getFieldList[1] = value; }
    }
        
    public string nickname
    {
        // A string slot that was never set returns the type name "string" rather than throwing,
        // because that cast succeeds.
        get { return (string)fieldList[2]; }
        set{ getFieldList[2] = value; }
    }
        
    public int count
    {
        get { return (int)fieldList[3]; }
        set{ getFieldList[3] = value; }
    }
        
    public int roomType
    {
        get { return (int)fieldList[4]; }
        set{ getFieldList[4] = value; }
    }
        
    public int state
    {
        get { return (int)fieldList[5]; }
        set{ getFieldList[5] = value; }
    }
        
    public int diyPicId
    {
        get { return (int)fieldList[6]; }
        set{ getFieldList[6] = value; }
    }
        
    public string cosDiyPicId
    {
        get { return (string)fieldList[7]; }
        set{ getFieldList[7] = value; }
    }
        
    public int score
    {
        get { return (int)fieldList[8]; }
        set{ getFieldList[8] = value; }
    }
        
    public int title
    {
        get { return (int)fieldList[9]; }
        set{ getFieldList[9] = value; }
    }
        
    public int sex
    {
        get { return (int)fieldList[10]; }
        set{ getFieldList[10] = value; }
    }
    }
