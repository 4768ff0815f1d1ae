/*
 * Holds one list of StApplyInfo in slot 0 of an object array that is built lazily. The setter
 * builds the array through getFieldList, and CreateListValueST supplies new list elements.
 */
using System.Collections.Generic;

public class GS2CGetApplyListBack : IRemoteStruct
{
    private object[] fieldList;

    public GS2CGetApplyListBack(List<StApplyInfo> applyList)
    {
        this.applyList = applyList;
    }

    //for C# serialize
    public GS2CGetApplyListBack()
    {
    }

    public void InitializeStruct()
    {
        fieldList = new object[]
        {
            new List<StApplyInfo>(),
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
            // Index 0 is the StApplyInfo list, so it gets a new StApplyInfo; any other index falls
            // through to null.
            case 0:
                return new StApplyInfo();
        }
        return null;
    }

    public List<StApplyInfo> applyList
    {
        get { return (List<StApplyInfo>)fieldList[0]; }
        set { getFieldList[0] = value; }
    }
}
