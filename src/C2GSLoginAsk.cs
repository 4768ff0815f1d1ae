/// <summary>
/// Carries accountId and password as strings in slots 0 and 1, and type as an int in slot 2, under
/// message id 1. InitializeStruct seeds the slots with "string", "string" and "int". Setters write
/// through getFieldList, which creates the array once. Getters cast the raw slots.
/// CreateListValueST returns null, as no field is a list.
/// </summary>
public class C2GSLoginAsk : IRemoteSender, IRemoteStruct
{
	private object[] fieldList;
	private int _msgId = 1;

	public C2GSLoginAsk(string accountId, string password, int type)
	{
		this.accountId = accountId;
		this.password = password;
		this.type = type;
	}
	public C2GSLoginAsk(){}
	#region IRemoteObject implementation

	public int msgId
	{
		get { return _msgId; }
	}

	public void InitializeStruct()
	{
		fieldList = new object[3];
		fieldList[0] = "string";
		fieldList[1] = "string";
		fieldList[2] = "int";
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

	public string accountId
	{
		get {return (string)fieldList[0];}
		set {getFieldList[0] = value;}
	}
	public string password
	{
		get {return (string)fieldList[1];}
		set {getFieldList[1] = value;}
	}
	public int type
	{
		get {return (int)fieldList[2];}
		set {getFieldList[2] = value;}
	}
}
