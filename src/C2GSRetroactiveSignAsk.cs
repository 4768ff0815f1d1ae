/// <summary>
/// Sends message id 1505 with no payload. InitializeStruct makes a zero-length array, created on
/// the first getFieldList call and cached afterwards. CreateListValueST returns null for every
/// index because the message declares no list fields.
/// </summary>
public class C2GSRetroactiveSignAsk : IRemoteSender, IRemoteStruct
{
	private object[] fieldList;
	private int _msgId = 1505;

	public C2GSRetroactiveSignAsk()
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
