/// <summary>
/// Carries one string, username, under message id 1405. The single slot is seeded with the type
/// name "string" when getFieldList first builds the array. The setter writes through getFieldList,
/// and the getter casts fieldList[0] directly. CreateListValueST returns null for every index.
/// </summary>
public class C2GSRegisterValidationAsk : IRemoteSender, IRemoteStruct
{
	private object[] fieldList;
	private int _msgId = 1405;

	public C2GSRegisterValidationAsk(string username)
	{
		this.username = username;
	}
	public C2GSRegisterValidationAsk(){}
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

	public string username
	{
		get {return (string)fieldList[0];}
		set {getFieldList[0] = value;}
	}
}
