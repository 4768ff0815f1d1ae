/// <summary>
/// Holds one int, tailId, in slot 0 of an object array that is built lazily. Setting tailId builds
/// the array with a type-name placeholder and then overwrites that slot.
/// </summary>
public class GS2CChangeTailAsk : IRemoteStruct
{
    private object[] fieldList;

    public GS2CChangeTailAsk(int tailId)
    {
        this.tailId = tailId;
    }

    //for C# serialize
    public GS2CChangeTailAsk()
    {
    }

    public void InitializeStruct()
    {
        fieldList = new object[]
        {
            "int",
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

    public int tailId
    {
        // Reads fieldList directly, so tailId must be set before it is read, or the read fails.
        get { return (int)fieldList[0]; }
        set { getFieldList[0] = value; }
    }
}
