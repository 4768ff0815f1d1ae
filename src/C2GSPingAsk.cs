/// <summary>
/// Carries one long, clientTime, in slot 0. _msgId is never assigned, so msgId returns the int
/// default 0. getFieldList builds the array seeded with "long" on first use, the setter writes
/// through it, and CreateListValueST returns null.
/// </summary>
public class C2GSPingAsk : IRemoteSender, IRemoteStruct
{
	private object[] fieldList;
	private int _msgId;

	public C2GSPingAsk(long clientTime)
	{
		this.clientTime = clientTime;
	}
	public C2GSPingAsk(){}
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

	public long clientTime
	{
		get {return (long)fieldList[0];}
		set {getFieldList[0] = value;}
	}
}
