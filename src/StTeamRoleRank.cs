/*
 * Holds a team member's ranking entry of eleven fields, one long id, two strings and eight ints,
 * in an object array whose index order follows the constructor parameters. The array does not
 * exist until a setter runs, because setters go through getFieldList, which on its first call runs
 * InitializeStruct to allocate the slots and fill them with type names. Getters cast straight from
 * the array and do no such setup.
 */
using UnityEngine;
using PokeSockets;




public class StTeamRoleRank : IRemoteStruct
{
    private object[] fieldList;
    /// <summary>
    /// 构造函数
    /// </summary>
    /// <param name="roleId"> roleId</param>
    /// <param name="nickname"> 昵称</param>
    /// <param name="diyPicId"> 自定义头像</param>
    /// <param name="cosDiyPicId"> 自定义头像</param>
    /// <param name="exp"> 经验</param>
    /// <param name="rank"> 排位</param>
    /// <param name="sex"> 性别</param>
    /// <param name="position"> 位置</param>
    /// <param name="lv"> 等级</param>
    /// <param name="roomType"> 房间类型</param>
    /// <param name="state"> 状态</param>
    public StTeamRoleRank(long roleId, string nickname, int diyPicId, string cosDiyPicId, int exp, int rank, int sex, int position, int lv, int roomType, int state)
    {
        // All eleven values are written through setters, so after construction each slot holds the
        // passed value instead of a type-name string.
        this.roleId = roleId;
        this.nickname = nickname;
        this.diyPicId = diyPicId;
        this.cosDiyPicId = cosDiyPicId;
        this.exp = exp;
        this.rank = rank;
        this.sex = sex;
        this.position = position;
        this.lv = lv;
        this.roomType = roomType;
        this.state = state;
    }

    /// <summary>
    /// A parameterless instance has no array until written; a getter called first fails with
    /// NullReferenceException.
    /// </summary>
    public StTeamRoleRank()
    {
    }

    /// <summary>
    /// 初始化类
    /// </summary>
public void InitializeStruct()
    {
// Compared with StTeamRank, exp sits at slot 4 and position at slot 7, so code that reads these
// arrays by index must use this type's order.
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
        
    public int exp
    {
        get { return (int)fieldList[4]; }
        set{ getFieldList[4] = value; }
    }
        
    public int rank
    {
        get { return (int)fieldList[5]; }
        set{ getFieldList[5] = value; }
    }
        
    public int sex
    {
        get { return (int)fieldList[6]; }
        set{ getFieldList[6] = value; }
    }
        
    public int position
    {
        // position is an int at index 7 with no range check.
        get { return (int)fieldList[7]; }
        set{ getFieldList[7] = value; }
    }
        
    public int lv
    {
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
