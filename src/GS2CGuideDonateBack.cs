/// <summary>
/// Carries three ints, teamCoin, teamExp and state, in slots 0 to 2 of an object array built on
/// first use. Setters create the array through getFieldList, and getters read it directly.
/// </summary>
public class GS2CGuideDonateBack : IRemoteStruct
{
    private object[] fieldList;
    public GS2CGuideDonateBack(int teamCoin, int teamExp, int state)
    {
        // For example, new GS2CGuideDonateBack(5, 10, 1) builds the array on the first assignment
        // and leaves slots 0 to 2 holding 5, 10 and 1.
        this.teamCoin = teamCoin;
        this.teamExp = teamExp;
        this.state = state;
    }

    public GS2CGuideDonateBack()
    {
    }

    public void InitializeStruct()
    {
        fieldList = new object[3];
        fieldList[0] = "int";
        fieldList[1] = "int";
        fieldList[2] = "int";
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
        // None of the slots is a list, so every index returns null.
        switch (propIdx) {
        
        }
        return null;
    }
    
    

    public int teamCoin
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

    public int teamExp
    {
        get
        {
            return (int)fieldList[1];
        }
        set
        {
            getFieldList[1] = value;
        }
    }

    public int state
    {
        get
        {
            return (int)fieldList[2];
        }
        set
        {
            getFieldList[2] = value;
        }
    }
}
