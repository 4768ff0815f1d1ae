/// <summary>
/// Carries roleId (long, slot 0) and content (string, slot 1) under message id 603. getFieldList
/// builds the array on first use, seeding "long" and "string". Both setters write through it,
/// replacing those type-name strings, while getters cast the stored slots. CreateListValueST
/// returns null for every index.
/// </summary>
public class C2GSSendPrivateChatAsk : IRemoteSender, IRemoteStruct
{
	private object[] fieldList;
	private int _msgId = 603;

	public C2GSSendPrivateChatAsk(long roleId, string content)
	{
		this.roleId = roleId;
		this.content = content;
	}
	public C2GSSendPrivateChatAsk(){}
	#region IRemoteObject implementation

	public int msgId
	{
		get { return _msgId; }
	}

	public void InitializeStruct()
	{
		fieldList = new object[2];
		fieldList[0] = "long";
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

	public long roleId
	{
		get {return (long)fieldList[0];}
		set {getFieldList[0] = value;}
	}
	public string content
	{
		get {return (string)fieldList[1];}
		set {getFieldList[1] = value;}
	}
}
