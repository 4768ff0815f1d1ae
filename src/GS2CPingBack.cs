/// <summary>
/// Holds two longs, clientTime in slot 0 and serverTime in slot 1, inside an object array created
/// on the first write or getFieldList access.
/// </summary>
public class GS2CPingBack : IRemoteStruct
{
    private object[] fieldList;
    public GS2CPingBack(long clientTime, long serverTime)
    {
        this.clientTime = clientTime;
        this.serverTime = serverTime;
    }

    public GS2CPingBack()
    {
    }

    public void InitializeStruct()
    {
        fieldList = new object[2];
        fieldList[0] = "long";
        fieldList[1] = "long";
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
    
    

    public long clientTime
    {
        get
        {
            // This cast needs a boxed long. Before clientTime is set, the slot holds type-name
            // text and the cast throws InvalidCastException.
            return (long)fieldList[0];
        }
        set
        {
            getFieldList[0] = value;
        }
    }

    public long serverTime
    {
        get
        {
            return (long)fieldList[1];
        }
        set
        {
            getFieldList[1] = value;
        }
    }
}
