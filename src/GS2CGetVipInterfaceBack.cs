/// <summary>
/// Holds vipLv as an int in slot 0 and exp as a string in slot 1 of an object array that is built
/// on the first write or getFieldList access.
/// </summary>
public class GS2CGetVipInterfaceBack : IRemoteStruct
{
    private object[] fieldList;
    public GS2CGetVipInterfaceBack(int vipLv, string exp)
    {
        this.vipLv = vipLv;
        this.exp = exp;
    }

    public GS2CGetVipInterfaceBack()
    {
    }

    public void InitializeStruct()
    {
        fieldList = new object[2];
        // Until vipLv is assigned, its slot holds the type-name string, and the int cast in its
        // getter throws InvalidCastException.
        fieldList[0] = "int";
        fieldList[1] = "string";
    }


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
    
    public IRemoteStruct CreateListValueST(int propIdx)
    {
        switch (propIdx) {
        
        }
        return null;
    }
    
    

    public int vipLv
    {
        get
        {
            return (int)fieldList[0];
        }
        set
        {
            getFieldList[0] = value;
        }
    }

    public string exp
    {
        get
        {
            return (string)fieldList[1];
        }
        set
        {
            getFieldList[1] = value;
        }
    }
}
