/// <summary>
/// Holds one int in slot 0 of an array that getFieldList creates on first use. The tag "int" stays
/// there until roomId is set, and CreateListValueST returns null for every index.
/// </summary>
public class GS2CResendEnterRoom:IRemoteStruct
{
	private object[] fieldList;
	public GS2CResendEnterRoom(int roomId)
	{
		this.roomId = roomId;
	}
	public GS2CResendEnterRoom(){}
	public void InitializeStruct()
	{
		fieldList = new object[1];
		fieldList[0]= "int";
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

	public int roomId
	{
		get
		{
			return (int)fieldList[0];
		}

		set
		{
			getFieldList[0] = value;
		}
	}
}
