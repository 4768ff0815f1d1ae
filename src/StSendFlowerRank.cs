/*
 * Models a flower ranking entry with the same seven-slot layout, types and index order as
 * StSendFlowerInfo, held in one lazily allocated object array. getFieldList allocates the array
 * and fills it with type names through InitializeStruct the first time it is read, which is how
 * setters reach it; getters cast the raw array and do not trigger that allocation. After the full
 * constructor runs, each slot holds the value passed in.
 */
using UnityEngine;
using PokeSockets;




public class StSendFlowerRank : IRemoteStruct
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
    public StSendFlowerRank(long roleId, string nickname, int diyPicId, string cosDiyPicId, int count, int lv, int sex)
    {
        // Assigning through the properties rather than the array lets the first setter allocate
        // the array before any slot is written.
        this.roleId = roleId;
        this.nickname = nickname;
        this.diyPicId = diyPicId;
        this.cosDiyPicId = cosDiyPicId;
        this.count = count;
        this.lv = lv;
        this.sex = sex;
    }

    public StSendFlowerRank()
    {
    }

    /// <summary>
    /// 初始化类
    /// </summary>
public void InitializeStruct()
    {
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
        // The unbox needs a boxed int; the setter boxes one, but anything else written into index
        // 4 through getFieldList directly would make this cast throw.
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
