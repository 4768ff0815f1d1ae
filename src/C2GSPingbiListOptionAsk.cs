/// <summary>
/// Carries roleId and opt, both longs, in slots 0 and 1 under message id 40. InitializeStruct seeds
/// both slots with the type name "long". Setters write through getFieldList, which lazily creates
/// and caches the array, while getters cast the stored values directly. CreateListValueST returns
/// null for any index.
/// </summary>
public class C2GSPingbiListOptionAsk : IRemoteSender, IRemoteStruct
{
	private object[] fieldList;
	private int _msgId = 40;

	public C2GSPingbiListOptionAsk(long roleId, long opt)
	{
		this.roleId = roleId;
		this.opt = opt;
	}
	public C2GSPingbiListOptionAsk(){}
	#region IRemoteObject implementation

	public int msgId
	{
		get { return _msgId; }
	}

	public void InitializeStruct()
	{
		fieldList = new object[2];
		fieldList[0] = "long";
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

	public long roleId
	{
		get {return (long)fieldList[0];}
		set {getFieldList[0] = value;}
	}
	public long opt
	{
		get {return (long)fieldList[1];}
		set {getFieldList[1] = value;}
	}
}
