/// <summary>
/// Carries one long, roleId, under message id 20. getFieldList builds a one-slot array seeded with
/// "long" on first use, and the setter writes through it so the array always exists before
/// assignment. CreateListValueST returns null for any index.
/// </summary>
public class C2GSRemoveTeamAsk : IRemoteSender, IRemoteStruct
{
	private object[] fieldList;
	private int _msgId = 20;

	public C2GSRemoveTeamAsk(long roleId)
	{
		this.roleId = roleId;
	}
	public C2GSRemoveTeamAsk(){}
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

	public long roleId
	{
		get {return (long)fieldList[0];}
		set {getFieldList[0] = value;}
	}
}
