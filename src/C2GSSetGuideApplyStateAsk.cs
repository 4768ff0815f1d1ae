/// <summary>
/// Carries one int, state, under message id 828. getFieldList creates a one-slot array seeded with
/// the type name "int" on its first call. The setter writes through it, and the getter casts
/// fieldList[0] directly. CreateListValueST returns null for every index.
/// </summary>
public class C2GSSetGuideApplyStateAsk : IRemoteSender, IRemoteStruct
{
	private object[] fieldList;
	private int _msgId = 828;

	public C2GSSetGuideApplyStateAsk(int state)
	{
		this.state = state;
	}
	public C2GSSetGuideApplyStateAsk(){}
	#region IRemoteObject implementation

	public int msgId
	{
		get { return _msgId; }
	}

	public void InitializeStruct()
	{
		fieldList = new object[1];
		fieldList[0] = "int";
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

	public int state
	{
		get {return (int)fieldList[0];}
		set {getFieldList[0] = value;}
	}
}
