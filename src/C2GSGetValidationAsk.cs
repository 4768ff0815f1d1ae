/// <summary>
/// Builds message 1401 with a single string slot, username. Writes go through getFieldList, which
/// first puts the text "string" in the slot. Reading before any write returns that text once the
/// array exists, and throws while fieldList is still null.
/// </summary>
public class C2GSGetValidationAsk : IRemoteSender, IRemoteStruct
{

    public C2GSGetValidationAsk(string username) 
    {
        this.username = username;
    }

	public C2GSGetValidationAsk() {
	}

	private object[] fieldList;
	private int _msgId = 1401;

	public int msgId 
	{
		get {return _msgId;}
	}

	public void InitializeStruct()
	{
		fieldList = new object[1];
		fieldList[0] = "string";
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

	public string username {
		get { return (string) fieldList[0]; }
		set { getFieldList[0] = value;}
	}

}
