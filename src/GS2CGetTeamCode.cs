/// <summary>
/// Carries an int appId and two strings, sign and teamId, in a three-slot object array that is
/// built on first use; each property maps to one fixed slot.
/// </summary>
public class GS2CGetTeamCode : IRemoteStruct
{
    private object[] fieldList;
    public GS2CGetTeamCode(int appId, string sign, string teamId)
    {
        this.appId = appId;
        this.sign = sign;
        this.teamId = teamId;
    }

    public GS2CGetTeamCode()
    {
    }

    public void InitializeStruct()
    {
        // Scalar slots start as type-name strings, so reading appId before it is set makes the
        // unboxing cast throw InvalidCastException.
        fieldList = new object[3];
        fieldList[0] = "int";
        fieldList[1] = "string";
        fieldList[2] = "string";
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
    
    

    public int appId
    {
        get
        {
            return (int)fieldList[0];
        }
        set
        {
            // Setting goes through getFieldList, which builds the array first. The three-argument
            // constructor therefore initializes on appId and then overwrites each slot in turn.
            getFieldList[0] = value;
        }
    }

    public string sign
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

    public string teamId
    {
        get
        {
            return (string)fieldList[2];
        }
        set
        {
            getFieldList[2] = value;
        }
    }
}
