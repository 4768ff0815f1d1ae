/// <summary>
/// Holds a string, two ints and a long in slots 0 to 3 of an object array that getFieldList creates
/// on first use. InitializeStruct tags each slot with its type name, and the setters replace those
/// tags with values. CreateListValueST returns null for every index.
/// </summary>
public class GS2CPushRoomInfo:IRemoteStruct
{
	private object[] fieldList;
	/// <summary>
	/// Setting ip first creates the four-slot array. port, roomId and roleId then overwrite slots 1
	/// to 3 without running InitializeStruct again.
	/// </summary>
	public GS2CPushRoomInfo(string ip ,int port ,int roomId ,long roleId)
	{
		this.ip = ip;
		this.port = port;
		this.roomId = roomId;
		this.roleId = roleId;
	}
	public GS2CPushRoomInfo(){}
	public void InitializeStruct()
	{
		fieldList = new object[4];
		fieldList[0]= "string";
		fieldList[1]= "int";
		fieldList[2]= "int";
		fieldList[3]= "long";
	}

	public object[] getFieldList
	{
		get
		{
			if (fieldList == null)
			{
				InitializeStruct();
			}
			return fieldList;
		}
	}

	public IRemoteStruct CreateListValueST(int propIdx){
		int checkoutIdx=propIdx;
		return null;
	}

	public string ip
	{
		get
		{
			return (string)fieldList[0];
		}

		set
		{
			getFieldList[0] = value;
		}
	}
	public int port
	{
		get
		{
			return (int)fieldList[1];
		}

		set
		{
			getFieldList[1] = value;
		}
	}
	public int roomId
	{
		get
		{
			return (int)fieldList[2];
		}

		set
		{
			getFieldList[2] = value;
		}
	}
	public long roleId
	{
		get
		{
			return (long)fieldList[3];
		}

		set
		{
			getFieldList[3] = value;
		}
	}
}
