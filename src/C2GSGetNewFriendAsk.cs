/// <summary>
/// Builds message 217 with two int slots in fieldList, count first and num second. The setters
/// write through getFieldList, which creates the array with "int" type names when it is null. The
/// getters cast fieldList directly, so set a value before reading it.
/// </summary>
public class C2GSGetNewFriendAsk : IRemoteSender, IRemoteStruct
{

    public C2GSGetNewFriendAsk(int count, int num) 
    {
        this.count = count;
		this.num = num;
    }

	public C2GSGetNewFriendAsk() {
	}

	private object[] fieldList;
	private int _msgId = 217;

	public int msgId 
	{
		get {return _msgId;}
	}

	public void InitializeStruct()
	{
		fieldList = new object[2];
		fieldList[0] = "int";
		fieldList[1] = "int";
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
        default:
            break;
        }
		return null;
	}

	public int count {
		get { return (int) fieldList[0]; }
		set { getFieldList[0] = value;}
	}

	public int num {
		get { return (int) fieldList[1]; }
		set { getFieldList[1] = value;}
	}

}
