/// <summary>
/// Holds two strings, sign in slot 0 and fileId in slot 1, inside an object array created on first
/// use.
/// </summary>
public class GS2CGetVoiceSignBack : IRemoteStruct
{
    private object[] fieldList;
    public GS2CGetVoiceSignBack(string sign, string fileId)
    {
        this.sign = sign;
        this.fileId = fileId;
    }

    public GS2CGetVoiceSignBack()
    {
    }

    public void InitializeStruct()
    {
        fieldList = new object[2];
        // Both slots start as type-name text. Because the getters cast to string, they return that
        // text, not null, until a real value is set.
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
        // Neither slot is a list, so every index returns null.
        switch (propIdx) {
        
        }
        return null;
    }
    
    

    public string sign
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
