/*
 * Holds one list of StAllow in slot 0 of an object array that is built lazily. Setters build the
 * array through getFieldList, and CreateListValueST supplies elements for that list.
 */
using System.Collections.Generic;

public class GS2CGetAllowGroupBack : IRemoteStruct
{
    private object[] fieldList;

    public GS2CGetAllowGroupBack(List<StAllow> allowList)
    {
        this.allowList = allowList;
    }

    //for C# serialize
    public GS2CGetAllowGroupBack()
    {
    }

    public void InitializeStruct()
    {
        fieldList = new object[]
        {
            new List<StAllow>(),
        };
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
        switch (propIdx)
        {
            // Index 0 matches the list in slot 0 and gets a new StAllow; every other index returns
            // null.
            case 0:
                return new StAllow();
        }
        return null;
    }

    public List<StAllow> allowList
    {
        get { return (List<StAllow>)fieldList[0]; }
        set { getFieldList[0] = value; }
    }
}
