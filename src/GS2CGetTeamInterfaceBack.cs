/// <summary>
/// Holds one StTeamInterface value, not a list, in slot 0 of an object array that getFieldList
/// creates on first access.
/// </summary>
public class GS2CGetTeamInterfaceBack : IRemoteStruct
{
    private object[] fieldList;
    public GS2CGetTeamInterfaceBack(StTeamInterface teamInterface)
    {
        this.teamInterface = teamInterface;
    }

    public GS2CGetTeamInterfaceBack()
    {
    }

    public void InitializeStruct()
    {
        fieldList = new object[1];
        // The slot starts as an empty StTeamInterface instance rather than a type-name string, so
        // the getter works straight after InitializeStruct.
        fieldList[0] = new StTeamInterface();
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
        // No slot is a list, so every index returns null.
        switch (propIdx) {
        
        }
        return null;
    }
    
    

    public StTeamInterface teamInterface
    {
        get
        {
            return (StTeamInterface)fieldList[0];
        }
        set
        {
            getFieldList[0] = value;
        }
    }
}
