/// <summary>
/// Sends message id 997 with no payload. InitializeStruct makes a zero-length array, which
/// getFieldList creates on its first call and returns thereafter. CreateListValueST returns null
/// for any index because nothing is a list.
/// </summary>
public class C2GSProdutionListAsk : IRemoteSender, IRemoteStruct
{
	private object[] fieldList;
	private int _msgId = 997;

	public C2GSProdutionListAsk()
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
