/// <summary>
/// Carries state (int, slot 0) and roleId (long, slot 1) under message id 24. This order is the
/// reverse of the roleId-then-state layout in the other two-field messages here. InitializeStruct
/// seeds the type names "int" and "long". Setters create the array through getFieldList.
/// CreateListValueST returns null.
/// </summary>
public class C2GSInviteResultAsk : IRemoteSender, IRemoteStruct
{
	private object[] fieldList;
	private int _msgId = 24;

	public C2GSInviteResultAsk(int state, long roleId)
	{
		this.state = state;
		this.roleId = roleId;
	}
	public C2GSInviteResultAsk(){}
	#region IRemoteObject implementation

	public int msgId
	{
		get { return _msgId; }
	}

	public void InitializeStruct()
	{
		fieldList = new object[2];
		fieldList[0] = "int";
		fieldList[1] = "long";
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

	public int state
	{
		get {return (int)fieldList[0];}
		set {getFieldList[0] = value;}
	}
	public long roleId
	{
		get {return (long)fieldList[1];}
		set {getFieldList[1] = value;}
	}
}
