/*
 * Holds a season record of four ints in one boxed object array, with slots 0 to 3 in
 * constructor-parameter order. Setters write through getFieldList, which calls InitializeStruct on
 * first use to allocate the array and put the type name "int" in each slot; the setter then
 * overwrites its own slot. Getters read the array directly and unbox, so a property can only be
 * read after its slot has been given a value.
 */
using UnityEngine;
using PokeSockets;




public class StSeasonInfo : IRemoteStruct
{
    private object[] fieldList;
    /// <summary>
    /// 构造函数
    /// </summary>
    /// <param name="seasonCount"> 赛季排名场次</param>
    /// <param name="seasonTitle"> 赛季称号</param>
    /// <param name="seasonScore"> 赛季积分</param>
    /// <param name="seasonRank"> 赛季排名</param>
    public StSeasonInfo(int seasonCount, int seasonTitle, int seasonScore, int seasonRank)
    {
        this.seasonCount = seasonCount;
        this.seasonTitle = seasonTitle;
        this.seasonScore = seasonScore;
        this.seasonRank = seasonRank;
    }

    public StSeasonInfo()
    {
    }

    /// <summary>
    /// 初始化类
    /// </summary>
public void InitializeStruct()
    {
// Replaces the whole array, so calling this after values were set resets every slot to its type
// name.
fieldList =new object[4];
        fieldList[0] = "int";
		fieldList[1] = "int";
		fieldList[2] = "int";
		fieldList[3] = "int";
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
    
    public int seasonCount
    {
        get { return (int)fieldList[0]; }
        set{ getFieldList[0] = value; }
    }
        
    public int seasonTitle
    {
        get { return (int)fieldList[1]; }
        set{ getFieldList[1] = value; }
    }
        
    public int seasonScore
    {
        get { return (int)fieldList[2]; }
        set{ getFieldList[2] = value; }
    }
        
    public int seasonRank
    {
        get { return (int)fieldList[3]; }
        set{ getFieldList[3] = value; }
    }
    }
