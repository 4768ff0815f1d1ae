/// <summary>
/// Carries targetX and targetY, two ints in slots 0 and 1, under message id 101. InitializeStruct
/// seeds both slots with the type name "int". Each setter goes through getFieldList so the array
/// exists before writing. CreateListValueST returns null for every index.
/// </summary>
public class C2GSMoveAsk : IRemoteSender, IRemoteStruct
{
	private object[] fieldList;
	private int _msgId = 101;

	public C2GSMoveAsk(int targetX, int targetY)
	{
		this.targetX = targetX;
		this.targetY = targetY;
	}
	public C2GSMoveAsk(){}
	#region IRemoteObject implementation

	public int msgId
	{
		get { return _msgId; }
	}

	public void InitializeStruct()
	{
		fieldList = new object[2];
		fieldList[0] = "int";
		fieldList[1] = "int";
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

	public int targetX
	{
		get {return (int)fieldList[0];}
		set {getFieldList[0] = value;}
	}
	public int targetY
	{
		get {return (int)fieldList[1];}
		set {getFieldList[1] = value;}
	}
}
