/*
 * Keeps a team member's long id, nickname and three ints in a five-slot object array, created on
 * the first setter call through getFieldList and seeded by InitializeStruct with type names.
 * Getters read the array as is and unbox, so the object must be constructed with values or written
 * to first.
 */
using UnityEngine;
using PokeSockets;




public class StTeamInfo : IRemoteStruct
{
    private object[] fieldList;
    /// <summary>
    /// 构造函数
    /// </summary>
    /// <param name="roleId"> ROLEID</param>
    /// <param name="nickname"> 昵称</param>
    /// <param name="lv"> 玩家等级</param>
    /// <param name="state"> 状态</param>
    /// <param name="online"> 是否在线 0 离线   1 在房间中   2  游戏中</param>
    public StTeamInfo(long roleId, string nickname, int lv, int state, int online)
    {
        this.roleId = roleId;
        this.nickname = nickname;
        this.lv = lv;
        this.state = state;
        this.online = online;
    }

    public StTeamInfo()
    {
    }

    /// <summary>
    /// 初始化类
    /// </summary>
public void InitializeStruct()
    {
// Five slots cover indices 0 to 4, roleId through online; each call replaces the array and drops
// any stored values.
fieldList =new object[5];
        fieldList[0] = "long";
		fieldList[1] = "string";
		fieldList[2] = "int";
		fieldList[3] = "int";
		fieldList[4] = "int";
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
        
    public int lv
    {
        get { return (int)fieldList[2]; }
        set{ getFieldList[2] = value; }
    }
        
    public int state
    {
        get { return (int)fieldList[3]; }
        set{ getFieldList[3] = value; }
    }
        
    /// <summary>
    /// online is stored as a plain int with no range check, so any value the caller passes is kept.
    /// </summary>
    public int online
    {
        get { return (int)fieldList[4]; }
        set{ getFieldList[4] = value; }
    }
    }
