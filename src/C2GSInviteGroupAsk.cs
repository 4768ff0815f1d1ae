using System;
using System.Collections.Generic;


/// <summary>
/// Carries roleIdList, a List&lt;long&gt;, under message id 205. InitializeStruct seeds its single
/// slot with the type name "Array.long" rather than a list object, and the setter replaces that
/// string with the caller's list. getFieldList creates the array on first use, and
/// CreateListValueST returns null for all indexes.
/// </summary>
public class C2GSInviteGroupAsk : IRemoteSender, IRemoteStruct
{
	private object[] fieldList;
	private int _msgId = 205;

	public C2GSInviteGroupAsk(List<long> roleIdList)
	{
		this.roleIdList = roleIdList;
	}
	public C2GSInviteGroupAsk(){}
	#region IRemoteObject implementation

	public int msgId
	{
		get { return _msgId; }
	}

	public void InitializeStruct()
	{
		fieldList = new object[1];
		fieldList[0] = "Array.long";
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

	public List<long> roleIdList
	{
		get {return (List<long>)fieldList[0];}
		set {getFieldList[0] = value;}
	}
}
