/// <summary>
/// Holds a single int, id, in slot 0 of an object array that is built lazily. Setting id builds the
/// array through getFieldList and then overwrites the "int" placeholder.
/// </summary>
public class GS2CComposeSkin : IRemoteStruct
{
    private object[] fieldList;

    public GS2CComposeSkin(int id)
    {
        this.id = id;
    }

    //for C# serialize
    public GS2CComposeSkin()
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

    public int id
    {
        // Reads fieldList without building it, so id must be assigned before it is read, or the
        // read fails.
        get { return (int)fieldList[0]; }
        set { getFieldList[0] = value; }
    }
}
