/// <summary>
/// Holds url in slot 0 and fileId in slot 1, both strings, in an object array that getFieldList
/// builds on first use.
/// </summary>
public class GS2CGetVoiceUrlBack : IRemoteStruct
{
    private object[] fieldList;
    public GS2CGetVoiceUrlBack(string url, string fileId)
    {
        // The first assignment goes through getFieldList and builds the array; the second
        // overwrites slot 1 in the same array.
        this.url = url;
        this.fileId = fileId;
    }

    public GS2CGetVoiceUrlBack()
    {
    }

    public void InitializeStruct()
    {
        fieldList = new object[2];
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
        switch (propIdx) {
        
        }
        return null;
    }
    
    

    public string url
    {
        get
        {
            // Before url is set, this returns the type-name text from InitializeStruct rather than
            // null.
            return (string)fieldList[0];
        }
        set
        {
            getFieldList[0] = value;
        }
    }

    public string fileId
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
