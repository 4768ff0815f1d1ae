/// <summary>
/// Sends message id 31 with no payload. InitializeStruct builds a zero-length array on the first
/// getFieldList call, and that array is cached. CreateListValueST returns null for every index
/// because the message has no list fields.
/// </summary>
public class C2GSRefreshCharacterAsk : IRemoteSender, IRemoteStruct
{
	private object[] fieldList;
	private int _msgId = 31;

	public C2GSRefreshCharacterAsk()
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
