/// <summary>
/// Carries itemId and count, two ints in slots 0 and 1, under message id 302. Both slots start as
/// the type name "int" when getFieldList first builds the array. The setters write through
/// getFieldList, and the getters cast the raw slots. CreateListValueST returns null.
/// </summary>
public class C2GSSellItemAsk : IRemoteSender, IRemoteStruct
{
	private object[] fieldList;
	private int _msgId = 302;

	public C2GSSellItemAsk(int itemId, int count)
	{
		this.itemId = itemId;
		this.count = count;
	}
	public C2GSSellItemAsk(){}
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

	public int itemId
	{
		get {return (int)fieldList[0];}
		set {getFieldList[0] = value;}
	}
	public int count
	{
		get {return (int)fieldList[1];}
		set {getFieldList[1] = value;}
	}
}
