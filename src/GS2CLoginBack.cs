/// <summary>
/// Holds accountId in slot 0 and ip in slot 1, both strings, in an object array that getFieldList
/// builds on first access.
/// </summary>
public class GS2CLoginBack : IRemoteStruct
{
    private object[] fieldList;
    public GS2CLoginBack(string accountId, string ip)
    {
        this.accountId = accountId;
        this.ip = ip;
    }

    public GS2CLoginBack()
    {
    }

    public void InitializeStruct()
    {
        fieldList = new object[2];
        // Until they are set, both getters return the type-name text stored here rather than null,
        // because the cast to string succeeds.
        fieldList[0] = "string";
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
        // No list slots exist, so every index returns null.
        switch (propIdx) {
        
        }
        return null;
    }
    
    

    public string accountId
    {
        get
        {
            return (string)fieldList[0];
        }
        set
        {
            getFieldList[0] = value;
        }
    }

    public string ip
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
