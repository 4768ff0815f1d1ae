/// <summary>
/// Builds message 820 with one long slot, teamId. The setter writes through getFieldList, which
/// creates the array with the placeholder "long" when it is null. The getter casts fieldList[0]
/// directly, so set teamId before reading it.
/// </summary>
public class C2GSGetTeamByIdAsk : IRemoteSender, IRemoteStruct
{

    public C2GSGetTeamByIdAsk(long teamId) 
    {
        this.teamId = teamId;
    }

	public C2GSGetTeamByIdAsk() {
	}

	private object[] fieldList;
	private int _msgId = 820;

	public int msgId 
	{
		get {return _msgId;}
	}

	public void InitializeStruct()
	{
		fieldList = new object[1];
		fieldList[0] = "long";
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

	public long teamId {
		get { return (long) fieldList[0]; }
		set { getFieldList[0] = value;}
	}

}
