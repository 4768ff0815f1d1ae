/// <summary>
/// Carries roleId (long, slot 0) and roomId (int, slot 1) under message id 1008. InitializeStruct
/// seeds the slots with "long" and "int". Setters write through getFieldList, creating the array on
/// first assignment, while getters cast the raw slots. CreateListValueST returns null for any
/// index.
/// </summary>
public class C2GSReconectAsk : IRemoteSender, IRemoteStruct
{
	private object[] fieldList;
	private int _msgId = 1008;

	public C2GSReconectAsk(long roleId, int roomId)
	{
		this.roleId = roleId;
		this.roomId = roomId;
	}
	public C2GSReconectAsk(){}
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
	public int roomId
	{
		get {return (int)fieldList[1];}
		set {getFieldList[1] = value;}
	}
}
