/*
 * Carries a short list length and a long player id in a two-slot object array created by the first
 * setter through getFieldList and InitializeStruct.
 */
using UnityEngine;
using PokeSockets;




public class StVHGameRankInfo : IRemoteStruct
{
    private object[] fieldList;
    /// <summary>
    /// 构造函数
    /// </summary>
    /// <param name="size"> 列表长度</param>
    /// <param name="id"> 玩家ID</param>
    public StVHGameRankInfo(short size, long id)
    {
        this.size = size;
        this.id = id;
    }

    public StVHGameRankInfo()
    {
    }

    /// <summary>
    /// 初始化类
    /// </summary>
public void InitializeStruct()
    {
fieldList =new object[2];
        fieldList[0] = "short";
		fieldList[1] = "long";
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
    
    public short size
    {
        // size is a short, so it holds at most 32767; reading it before any write fails, with
        // NullReferenceException if no array exists yet.
        get { return (short)fieldList[0]; }
        set{ getFieldList[0] = value; }
    }
        
    public long id
    {
        get { return (long)fieldList[1]; }
        set{ getFieldList[1] = value; }
    }
    }
