/// <summary>
/// Holds a long, a string and an int in slots 0 to 2 of an object array that getFieldList creates
/// on first use. The constructor's first assignment triggers InitializeStruct, which tags each slot
/// with its type name. Each setter then replaces its tag with the value. CreateListValueST returns
/// null for every index.
/// </summary>
public class GS2CPushPlayerSpeak:IRemoteStruct
{
	private object[] fieldList;
	public GS2CPushPlayerSpeak(long playerId ,string fileId ,int pingbiState)
	{
		this.playerId = playerId;
		this.fileId = fileId;
		this.pingbiState = pingbiState;
	}
	public GS2CPushPlayerSpeak(){}
	public void InitializeStruct()
	{
		fieldList = new object[3];
		fieldList[0]= "long";
		fieldList[1]= "string";
		fieldList[2]= "int";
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

	public long playerId
	{
		get
		{
			return (long)fieldList[0];
		}

		set
		{
			getFieldList[0] = value;
		}
	}
	public string fileId
	{
		get
		{
			return (string)fieldList[1];
		}

		set
		{
			getFieldList[1] = value;
		}
	}
	public int pingbiState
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
}
