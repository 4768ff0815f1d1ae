/// <summary>
/// Builds message 815 with one string slot, teamName. The setter goes through getFieldList, which
/// first puts the text "string" in the slot. If the array exists but teamName was never set, the
/// getter returns that text; if the array is still null, the getter throws.
/// </summary>
public class C2GSGetTeamByNameAsk : IRemoteSender, IRemoteStruct
{

    public C2GSGetTeamByNameAsk(string teamName) 
    {
        this.teamName = teamName;
    }

	public C2GSGetTeamByNameAsk() {
	}

	private object[] fieldList;
	private int _msgId = 815;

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

	public string teamName {
		get { return (string) fieldList[0]; }
		set { getFieldList[0] = value;}
	}

}
