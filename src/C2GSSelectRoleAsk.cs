/// <summary>
/// Carries nickname (string, slot 0) and begin (int, slot 1) under message id 500. InitializeStruct
/// seeds the slots with "string" and "int". Each setter writes through getFieldList, which creates
/// the array on first use, while getters cast the stored slot. CreateListValueST returns null for
/// any index.
/// </summary>
public class C2GSSelectRoleAsk : IRemoteSender, IRemoteStruct
{
	private object[] fieldList;
	private int _msgId = 500;

	public C2GSSelectRoleAsk(string nickname, int begin)
	{
		this.nickname = nickname;
		this.begin = begin;
	}
	public C2GSSelectRoleAsk(){}
	#region IRemoteObject implementation

	public int msgId
	{
		get { return _msgId; }
	}

	public void InitializeStruct()
	{
		fieldList = new object[2];
		fieldList[0] = "string";
		fieldList[1] = "int";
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

	public string nickname
	{
		get {return (string)fieldList[0];}
		set {getFieldList[0] = value;}
	}
	public int begin
	{
		get {return (int)fieldList[1];}
		set {getFieldList[1] = value;}
	}
}
