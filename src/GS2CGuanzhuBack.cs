/// <summary>
/// Holds a single long roleId in slot 0 of an object array created on the first write or
/// getFieldList access.
/// </summary>
public class GS2CGuanzhuBack : IRemoteStruct
{
    private object[] fieldList;
    public GS2CGuanzhuBack(long roleId)
    {
        this.roleId = roleId;
    }

    public GS2CGuanzhuBack()
    {
    }

    public void InitializeStruct()
    {
        fieldList = new object[1];
        fieldList[0] = "long";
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
    
    

    public long roleId
    {
        get
        {
            // Before roleId is set, the slot holds the type-name string, so this unboxing cast
            // throws InvalidCastException.
            return (long)fieldList[0];
        }
        set
        {
            getFieldList[0] = value;
        }
    }
}
