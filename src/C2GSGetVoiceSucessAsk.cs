/// <summary>
/// Builds message 2410 with one string slot, fileId. The setter goes through getFieldList, which
/// first fills the slot with the text "string". The getter casts fieldList[0] directly, so an unset
/// fileId reads back as that text, or throws if no array exists yet.
/// </summary>
public class C2GSGetVoiceSucessAsk : IRemoteSender, IRemoteStruct
{

    public C2GSGetVoiceSucessAsk(string fileId) 
    {
        this.fileId = fileId;
    }

	public C2GSGetVoiceSucessAsk() {
	}

	private object[] fieldList;
	private int _msgId = 2410;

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

	public string fileId {
		get { return (string) fieldList[0]; }
		set { getFieldList[0] = value;}
	}

}
