/*
 * Describes a trap ball as an int id plus three short values for position and size, packed into a
 * four-slot object array that setters allocate lazily through getFieldList and InitializeStruct.
 */
using UnityEngine;
using PokeSockets;




public class StTrap : IRemoteStruct
{
    private object[] fieldList;
    /// <summary>
    /// 构造函数
    /// </summary>
    /// <param name="id"> 陷阱球id</param>
    /// <param name="x"> 陷阱球x位置</param>
    /// <param name="y"> 陷阱球y位置</param>
    /// <param name="radius"> 陷阱球大小</param>
    public StTrap(int id, short x, short y, short radius)
    {
        // The parameters are shorts, so x, y and radius are limited to -32768 to 32767.
        this.id = id;
        this.x = x;
        this.y = y;
        this.radius = radius;
    }

    public StTrap()
    {
    }

    /// <summary>
    /// 初始化类
    /// </summary>
public void InitializeStruct()
    {
fieldList =new object[4];
        fieldList[0] = "int";
		fieldList[1] = "short";
		fieldList[2] = "short";
		fieldList[3] = "short";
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
        
    public short x
    {
        // The unbox needs a boxed short; the setter boxes a short, but a boxed int written into
        // slot 1 through getFieldList would throw InvalidCastException even for a small value such
        // as 5.
        get { return (short)fieldList[1]; }
        set{ getFieldList[1] = value; }
    }
        
    public short y
    {
        get { return (short)fieldList[2]; }
        set{ getFieldList[2] = value; }
    }
        
    public short radius
    {
        get { return (short)fieldList[3]; }
        set{ getFieldList[3] = value; }
    }
    }
