/// <summary>
/// Holds an int count, a long roleId and a string nickname in slots 0 to 2 of an object array that
/// is built lazily. Each setter builds the array through getFieldList, then stores its value.
/// </summary>
public class GS2CFlowerStateBack : IRemoteStruct
{
    private object[] fieldList;

    public GS2CFlowerStateBack(int count, long roleId, string nickname)
    {
        this.count = count;
	    this.roleId = roleId;
	    this.nickname = nickname;
    }

    //for C# serialize
    public GS2CFlowerStateBack()
    {
    }

    public void InitializeStruct()
    {
        // Each slot starts as a type-name string naming its kind, in the same order as the
        // properties.
        fieldList = new object[]
        {
            "int",
			"long",
			"string",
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
        get { return (int)fieldList[0]; }
        set { getFieldList[0] = value; }
    }
	public long roleId
    {
        // Reading roleId before it is set fails, because slot 1 still holds the string "long".
        get { return (long)fieldList[1]; }
        set { getFieldList[1] = value; }
    }
	public string nickname
    {
        get { return (string)fieldList[2]; }
        set { getFieldList[2] = value; }
    }
}
