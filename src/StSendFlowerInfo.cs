/*
 * Carries seven fields about a flower sender, a long id, two strings and four ints, packed into
 * one object array in constructor-parameter order. Writes go through getFieldList, which creates
 * the array on first use by calling InitializeStruct and seeds each of the seven slots with its
 * type name; reads cast the slot directly. The seven-argument constructor fills every slot, while
 * the parameterless one leaves the array null until something writes.
 */
using UnityEngine;
using PokeSockets;




public class StSendFlowerInfo : IRemoteStruct
{
    private object[] fieldList;
    /// <summary>
    /// 构造函数
    /// </summary>
    /// <param name="roleId"> 送花人的ID</param>
    /// <param name="nickname"> 送花人的昵称</param>
    /// <param name="diyPicId"> 自定义头像</param>
    /// <param name="cosDiyPicId"> 扩展的自定义头像</param>
    /// <param name="count"> 送花个数</param>
    /// <param name="lv"> 送花玩家等级</param>
    /// <param name="sex"> 性别</param>
    public StSendFlowerInfo(long roleId, string nickname, int diyPicId, string cosDiyPicId, int count, int lv, int sex)
    {
        this.roleId = roleId;
        this.nickname = nickname;
        this.diyPicId = diyPicId;
        this.cosDiyPicId = cosDiyPicId;
        this.count = count;
        this.lv = lv;
        this.sex = sex;
    }

    public StSendFlowerInfo()
    {
    }

    /// <summary>
    /// 初始化类
    /// </summary>
public void InitializeStruct()
    {
// The length of 7 must cover the highest index used, 6 for sex; a shorter array would make that
// setter throw IndexOutOfRangeException.
fieldList =new object[7];
        fieldList[0] = "long";
		fieldList[1] = "string";
		fieldList[2] = "int";
		fieldList[3] = "string";
		fieldList[4] = "int";
		fieldList[5] = "int";
		fieldList[6] = "int";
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
		// Returns null for any propIdx; all seven fields here are primitives or strings.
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
        
    public int lv
    {
        get { return (int)fieldList[5]; }
        set{ getFieldList[5] = value; }
    }
        
    public int sex
    {
        get { return (int)fieldList[6]; }
        set{ getFieldList[6] = value; }
    }
    }
