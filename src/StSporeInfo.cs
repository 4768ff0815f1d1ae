/*
 * Stores a spore entry as an int id and a string time in a two-slot object array that the first
 * setter allocates through getFieldList and InitializeStruct.
 */
using UnityEngine;
using PokeSockets;




public class StSporeInfo : IRemoteStruct
{
    private object[] fieldList;
    /// <summary>
    /// 构造函数
    /// </summary>
    /// <param name="id"> 配置id</param>
    /// <param name="time"> 出生时间</param>
    public StSporeInfo(int id, string time)
    {
        this.id = id;
        this.time = time;
    }

    public StSporeInfo()
    {
    }

    /// <summary>
    /// 初始化类
    /// </summary>
public void InitializeStruct()
    {
fieldList =new object[2];
        fieldList[0] = "int";
		fieldList[1] = "string";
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
    
    public int id
    {
        get { return (int)fieldList[0]; }
        set{ getFieldList[0] = value; }
    }
        
    public string time
    {
        // If only id has been set, this returns the type name "string" left in slot 1 by
        // InitializeStruct rather than null.
        get { return (string)fieldList[1]; }
        set{ getFieldList[1] = value; }
    }
    }
