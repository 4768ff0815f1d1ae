/// <summary>
/// Carries one long, id, under message id 2604. getFieldList builds the one-slot array on first
/// use, seeding it with the type name "long", and the id setter writes through getFieldList, so the
/// first assignment creates the array. CreateListValueST returns null for every index.
/// </summary>
public class C2GSGetVoteInfoAsk : IRemoteSender, IRemoteStruct
{
	private object[] fieldList;
	private int _msgId = 2604;

	public C2GSGetVoteInfoAsk(long id)
	{
		this.id = id;
	}
	public C2GSGetVoteInfoAsk(){}
	#region IRemoteObject implementation

	public int msgId
	{
		get { return _msgId; }
	}

	public void InitializeStruct()
	{
		fieldList = new object[1];
		fieldList[0] = "long";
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

	public long id
	{
		get {return (long)fieldList[0];}
		set {getFieldList[0] = value;}
	}
}
