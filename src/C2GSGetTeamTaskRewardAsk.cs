/// <summary>
/// Builds message 816 with one int slot, id. Setting id goes through getFieldList, which first
/// seeds the slot with the type name "int". Getting id casts fieldList[0] directly, so set id
/// before reading it.
/// </summary>
public class C2GSGetTeamTaskRewardAsk : IRemoteSender, IRemoteStruct
{

    public C2GSGetTeamTaskRewardAsk(int id) 
    {
        this.id = id;
    }

	public C2GSGetTeamTaskRewardAsk() {
	}

	private object[] fieldList;
	private int _msgId = 816;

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

	public int id {
		get { return (int) fieldList[0]; }
		set { getFieldList[0] = value;}
	}

}
