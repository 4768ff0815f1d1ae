/// <summary>
/// Sends message id 814 with no payload. The field array is empty and created lazily by
/// getFieldList on first access. CreateListValueST has no cases and always returns null, so no
/// nested structure is ever produced.
/// </summary>
public class C2GSRandomTeamAsk : IRemoteSender, IRemoteStruct
{
	private object[] fieldList;
	private int _msgId = 814;

	public C2GSRandomTeamAsk()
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
