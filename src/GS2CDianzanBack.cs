/// <summary>
/// Holds two ints, count in slot 0 and state in slot 1, in an object array that is built lazily.
/// The constructor sets both through setters that build the array first.
/// </summary>
public class GS2CDianzanBack : IRemoteStruct
{
    private object[] fieldList;

    public GS2CDianzanBack(int count, int state)
    {
        this.count = count;
	    this.state = state;
    }

    //for C# serialize
    public GS2CDianzanBack()
    {
    }

    public void InitializeStruct()
    {
        fieldList = new object[]
        {
            "int",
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

    public int count
    {
        // Getters read fieldList directly; before count is set, slot 0 holds the string "int", and
        // the int cast fails.
        get { return (int)fieldList[0]; }
        set { getFieldList[0] = value; }
    }
	public int state
    {
        get { return (int)fieldList[1]; }
        set { getFieldList[1] = value; }
    }
}
