using System.Collections.Generic;


/// <summary>
/// Carries type (int, slot 0) and value, a List&lt;StItemInfo&gt; in slot 1, under message id 822.
/// InitializeStruct seeds slot 0 with the type name "int" and slot 1 with a new empty list.
/// CreateListValueST(1) returns a fresh StItemInfo, presumably for each element of that list, and
/// returns null for every other index. Setters build the array through getFieldList before writing.
/// </summary>
public class C2GSGuideDonateAsk : IRemoteSender, IRemoteStruct
{
	private object[] fieldList;
	private int _msgId = 822;

	public C2GSGuideDonateAsk(int type, List<StItemInfo> value)
	{
		this.type = type;
		this.value = value;
	}
	public C2GSGuideDonateAsk(){}
	#region IRemoteObject implementation

	public int msgId
	{
		get { return _msgId; }
	}

	public void InitializeStruct()
	{
		fieldList = new object[2];
		fieldList[0] = "int";
		fieldList[1] = new List<StItemInfo>();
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
		case 1:
			return new StItemInfo();
		}
		return null;
	}

	#endregion

	public int type
	{
		get {return (int)fieldList[0];}
		set {getFieldList[0] = value;}
	}
	public List<StItemInfo> value
	{
		get {return (List<StItemInfo>)fieldList[1];}
		set {getFieldList[1] = value;}
	}
}
