/// <summary>
/// Builds message 1507 with one int slot, day. The setter goes through getFieldList, which first
/// fills the slot with the type name "int". The getter casts fieldList[0] directly, so day must be
/// set before it is read.
/// </summary>
public class C2GSGetSignCountRewardAsk : IRemoteSender, IRemoteStruct
{

    public C2GSGetSignCountRewardAsk(int day) 
    {
        this.day = day;
    }

	public C2GSGetSignCountRewardAsk() {
	}

	private object[] fieldList;
	private int _msgId = 1507;

	public int msgId 
	{
		get {return _msgId;}
	}

	public void InitializeStruct()
	{
		fieldList = new object[1];
		fieldList[0] = "int";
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

	public int day {
		get { return (int) fieldList[0]; }
		set { getFieldList[0] = value;}
	}

}
