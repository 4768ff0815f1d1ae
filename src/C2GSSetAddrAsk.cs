/// <summary>
/// Carries country and addr, both strings, in slots 0 and 1 under message id 100. InitializeStruct
/// seeds both slots with the type name "string". Setters write through getFieldList, which creates
/// and caches the array, while getters cast the stored slots directly. CreateListValueST returns
/// null for any index.
/// </summary>
public class C2GSSetAddrAsk : IRemoteSender, IRemoteStruct
{
	private object[] fieldList;
	private int _msgId = 100;

	public C2GSSetAddrAsk(string country, string addr)
	{
		this.country = country;
		this.addr = addr;
	}
	public C2GSSetAddrAsk(){}
	#region IRemoteObject implementation

	public int msgId
	{
		get { return _msgId; }
	}

	public void InitializeStruct()
	{
		fieldList = new object[2];
		fieldList[0] = "string";
		fieldList[1] = "string";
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

	public string country
	{
		get {return (string)fieldList[0];}
		set {getFieldList[0] = value;}
	}
	public string addr
	{
		get {return (string)fieldList[1];}
		set {getFieldList[1] = value;}
	}
}
