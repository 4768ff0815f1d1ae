/// <summary>
/// Carries roleId (long, slot 0) and count (int, slot 1) under message id 1803. InitializeStruct
/// seeds the slots with the type names "long" and "int". Setters write through getFieldList so the
/// array is built before the first assignment. Getters cast the raw slots. CreateListValueST
/// returns null for any index.
/// </summary>
public class C2GSSendFlowerAsk : IRemoteSender, IRemoteStruct
{
	private object[] fieldList;
	private int _msgId = 1803;

	public C2GSSendFlowerAsk(long roleId, int count)
	{
		this.roleId = roleId;
		this.count = count;
	}
	public C2GSSendFlowerAsk(){}
	#region IRemoteObject implementation

	public int msgId
	{
		get { return _msgId; }
	}

	public void InitializeStruct()
	{
		fieldList = new object[2];
		fieldList[0] = "long";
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

	public long roleId
	{
		get {return (long)fieldList[0];}
		set {getFieldList[0] = value;}
	}
	public int count
	{
		get {return (int)fieldList[1];}
		set {getFieldList[1] = value;}
	}
}
