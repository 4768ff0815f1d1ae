/// <summary>
/// Carries three strings under message id 998: recipt in slot 0, tranId in slot 1 and type in slot
/// 2. InitializeStruct fills all three slots with the type name "string". Each setter writes
/// through getFieldList, which creates the array on first use, while getters cast the stored slot
/// directly. CreateListValueST returns null for any index, so none of the three fields is treated
/// as a list.
/// </summary>
public class C2GSIAPVerifyOrderAsk : IRemoteSender, IRemoteStruct
{
	private object[] fieldList;
	private int _msgId = 998;

	public C2GSIAPVerifyOrderAsk(string recipt, string tranId, string type)
	{
		this.recipt = recipt;
		this.tranId = tranId;
		this.type = type;
	}
	public C2GSIAPVerifyOrderAsk(){}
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
		fieldList[2] = "string";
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

	public string recipt
	{
		get {return (string)fieldList[0];}
		set {getFieldList[0] = value;}
	}
	public string tranId
	{
		get {return (string)fieldList[1];}
		set {getFieldList[1] = value;}
	}
	public string type
	{
		get {return (string)fieldList[2];}
		set {getFieldList[2] = value;}
	}
}
