/// <summary>
/// Carries one long, roleId, under message id 13. getFieldList builds a one-slot array seeded with
/// "long" on its first call. The setter goes through it, while the getter casts fieldList[0]
/// directly. CreateListValueST returns null for any index.
/// </summary>
public class C2GSJoinBattleAsk : IRemoteSender, IRemoteStruct
{
	private object[] fieldList;
	private int _msgId = 13;

	public C2GSJoinBattleAsk(long roleId)
	{
		this.roleId = roleId;
	}
	public C2GSJoinBattleAsk(){}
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
