/*
 * Holds a task's config id, progress and claim state as three ints in an object array that the
 * first setter creates through getFieldList and InitializeStruct; getters unbox from the array
 * directly.
 */
using UnityEngine;
using PokeSockets;




public class StTeamTask : IRemoteStruct
{
    private object[] fieldList;
    /// <summary>
    /// 构造函数
    /// </summary>
    /// <param name="id"> 配置表ID</param>
    /// <param name="progress"> 进度</param>
    /// <param name="state"> 领取状态  0 不能领取   1 能领取   2 已领取</param>
    public StTeamTask(int id, int progress, int state)
    {
        this.id = id;
        this.progress = progress;
        this.state = state;
    }

    public StTeamTask()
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
    
    public int id
    {
        get { return (int)fieldList[0]; }
        set{ getFieldList[0] = value; }
    }
        
    public int progress
    {
        get { return (int)fieldList[1]; }
        set{ getFieldList[1] = value; }
    }
        
    public int state
    {
        // The 0, 1 and 2 claim values in the constructor docs are not checked, and reading state
        // before it is set unboxes the string "int" and throws InvalidCastException.
        get { return (int)fieldList[2]; }
        set{ getFieldList[2] = value; }
    }
    }
