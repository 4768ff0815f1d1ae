/*
 * Holds a vote's long id, title, state, comma-separated content and close state in a five-slot
 * object array ordered as the constructor parameters; setters allocate it on first use through
 * getFieldList, which runs InitializeStruct, and getters cast the array directly.
 */
using UnityEngine;
using PokeSockets;




public class StVote : IRemoteStruct
{
    private object[] fieldList;
    /// <summary>
    /// 构造函数
    /// </summary>
    /// <param name="id"> 投票ID</param>
    /// <param name="title"> 投票名称</param>
    /// <param name="state"> 投票或统计的状态 0 未投票 1投票</param>
    /// <param name="voteContent"> 投票内容 逗号分隔</param>
    /// <param name="closeState"> 关闭状态 0 没关闭 1 关闭</param>
    public StVote(long id, string title, int state, string voteContent, int closeState)
    {
        this.id = id;
        this.title = title;
        this.state = state;
        this.voteContent = voteContent;
        this.closeState = closeState;
    }

    /// <summary>
    /// Leaves the array null until a property is written.
    /// </summary>
    public StVote()
    {
    }

    /// <summary>
    /// 初始化类
    /// </summary>
public void InitializeStruct()
    {
// Each call allocates a new array, discarding any values already set.
fieldList =new object[5];
        fieldList[0] = "long";
		fieldList[1] = "string";
		fieldList[2] = "int";
		fieldList[3] = "string";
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
    
    public long id
    {
        get { return (long)fieldList[0]; }
        set{ getFieldList[0] = value; }
    }
        
    public string title
    {
        get { return (string)fieldList[1]; }
        set{ getFieldList[1] = value; }
    }
        
    public int state
    {
        get { return (int)fieldList[2]; }
        set{ getFieldList[2] = value; }
    }
        
    public string voteContent
    {
        // Returns the stored text as one string without splitting it on commas; an unset slot
        // returns the text "string".
        get { return (string)fieldList[3]; }
        set{ getFieldList[3] = value; }
    }
        
    public int closeState
    {
        get { return (int)fieldList[4]; }
        set{ getFieldList[4] = value; }
    }
    }
