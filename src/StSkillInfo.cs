/*
 * Holds three int fields of a skill entry in a lazily created three-slot object array; setters
 * reach it through getFieldList, which runs InitializeStruct once to seed each slot with "int",
 * and getters unbox straight from the array.
 */
using UnityEngine;
using PokeSockets;




public class StSkillInfo : IRemoteStruct
{
    private object[] fieldList;
    /// <summary>
    /// 构造函数
    /// </summary>
    /// <param name="ballId"> 配置表id</param>
    /// <param name="skillId"> 配置表ID</param>
    /// <param name="type"> 0 赠送  1 购买</param>
    public StSkillInfo(int ballId, int skillId, int type)
    {
        this.ballId = ballId;
        this.skillId = skillId;
        this.type = type;
    }

    /// <summary>
    /// With this constructor the array stays null, so reading ballId, skillId or type first throws
    /// NullReferenceException; set them or read getFieldList before reading.
    /// </summary>
    public StSkillInfo()
    {
    }

    /// <summary>
    /// 初始化类
    /// </summary>
public void InitializeStruct()
    {
fieldList =new object[3];
        fieldList[0] = "int";
		fieldList[1] = "int";
		fieldList[2] = "int";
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
    
    public int ballId
    {
        get { return (int)fieldList[0]; }
        set{ getFieldList[0] = value; }
    }
        
    public int skillId
    {
        get { return (int)fieldList[1]; }
        set{ getFieldList[1] = value; }
    }
        
    public int type
    {
        get { return (int)fieldList[2]; }
        set{ getFieldList[2] = value; }
    }
    }
