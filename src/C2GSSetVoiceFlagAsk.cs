/// <summary>
/// Carries one int, flag, under message id 2504. The single slot starts as the type name "int" when
/// getFieldList first builds the array, and the setter writes through getFieldList to replace it.
/// CreateListValueST returns null for every index.
/// </summary>
public class C2GSSetVoiceFlagAsk : IRemoteSender, IRemoteStruct
{
	private object[] fieldList;
	private int _msgId = 2504;

	public C2GSSetVoiceFlagAsk(int flag)
	{
		this.flag = flag;
	}
	public C2GSSetVoiceFlagAsk(){}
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

	public int flag
	{
		get {return (int)fieldList[0];}
		set {getFieldList[0] = value;}
	}
}
