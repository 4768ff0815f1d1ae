/// <summary>
/// Builds message 1407 with one string slot, username. The setter uses getFieldList, which creates
/// the array holding the text "string" when none exists. An unset username then reads back as that
/// text, and with no array the getter throws.
/// </summary>
public class C2GSGetTransferCodeAsk : IRemoteSender, IRemoteStruct
{

    public C2GSGetTransferCodeAsk(string username) 
    {
        this.username = username;
    }

	public C2GSGetTransferCodeAsk() {
	}

	private object[] fieldList;
	private int _msgId = 1407;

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
