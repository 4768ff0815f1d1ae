/// <summary>
/// Holds one string, accountId, in slot 0 of an object array that is built lazily. The setter goes
/// through getFieldList, so assigning the value also builds the array.
/// </summary>
public class GS2CCreateRoleBack : IRemoteStruct
{
    private object[] fieldList;

    public GS2CCreateRoleBack(string accountId)
    {
        this.accountId = accountId;
    }

    //for C# serialize
    public GS2CCreateRoleBack()
    {
    }

    public void InitializeStruct()
    {
        fieldList = new object[]
        {
            "string",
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
        }
        return null;
    }

    public string accountId
    {
        // fieldList stays null until built, so reading first throws; after InitializeStruct alone,
        // the slot returns the placeholder text "string".
        get { return (string)fieldList[0]; }
        set { getFieldList[0] = value; }
    }
}
