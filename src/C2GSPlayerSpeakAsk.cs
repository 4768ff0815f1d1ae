/// <summary>
/// Carries one string, fileId, under message id 2402. getFieldList creates a one-slot array seeded
/// with the type name "string" on its first call. The setter writes through it, and the getter
/// casts fieldList[0]. CreateListValueST returns null for every index.
/// </summary>
public class C2GSPlayerSpeakAsk : IRemoteSender, IRemoteStruct
{
	private object[] fieldList;
	private int _msgId = 2402;

	public C2GSPlayerSpeakAsk(string fileId)
	{
		this.fileId = fileId;
	}
	public C2GSPlayerSpeakAsk(){}
	#region IRemoteObject implementation

	public int msgId
	{
		get { return _msgId; }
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
				InitializeStruct();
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

	#endregion

	public string fileId
	{
		get {return (string)fieldList[0];}
		set {getFieldList[0] = value;}
	}
}
