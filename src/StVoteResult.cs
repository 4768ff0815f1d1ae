/*
 * Pairs an int index with a long vote id in a two-slot object array that the first setter creates
 * through getFieldList and InitializeStruct.
 */
using UnityEngine;
using PokeSockets;




public class StVoteResult : IRemoteStruct
{
    private object[] fieldList;
    /// <summary>
    /// 构造函数
    /// </summary>
    /// <param name="index"> 投票区的索引</param>
    /// <param name="id"> 投票ID</param>
    public StVoteResult(int index, long id)
    {
        // index is assigned first, so its setter allocates the array; id then fills slot 1,
        // leaving no type name behind.
        this.index = index;
        this.id = id;
    }

    public StVoteResult()
    {
    }

    /// <summary>
    /// 初始化类
    /// </summary>
public void InitializeStruct()
    {
fieldList =new object[2];
        fieldList[0] = "int";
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
		// Returns null for any propIdx.
		return null;
    }
    
    public int index
    {
        get { return (int)fieldList[0]; }
        set{ getFieldList[0] = value; }
    }
        
    public long id
    {
        get { return (long)fieldList[1]; }
        set{ getFieldList[1] = value; }
    }
    }
