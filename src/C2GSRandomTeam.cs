/// <summary>
/// Sends message id 212 with no payload. InitializeStruct creates a zero-length field array on the
/// first getFieldList call, and later calls reuse it. CreateListValueST returns null for any index
/// because nothing is a list.
/// </summary>
public class C2GSRandomTeam : IRemoteSender, IRemoteStruct
{
	private object[] fieldList;
	private int _msgId = 212;

	public C2GSRandomTeam()
	{
	}
	#region IRemoteObject implementation

	public int msgId
	{
		get { return _msgId; }
	}

	public void InitializeStruct()
	{
		fieldList = new object[0];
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

}
