/// <summary>
/// Keeps a string state, a string id and an int rmb in a three-slot object array that is created on
/// first set and read back by position.
/// </summary>
public class StRecipt : IRemoteStruct
{
	private object[] fieldList;

	public StRecipt(string state, string id, int rmb)
	{
		this.state = state;
		this.id = id;
		this.rmb = rmb;
	}

	public StRecipt()
	{
	}

	public void InitializeStruct()
	{
		fieldList = new object[3];
		// state is a string slot here, so it is written and read as text rather than as a number.
		fieldList[0] = "string";
		fieldList[1] = "string";
		fieldList[2] = "int";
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

	public IRemoteStruct CreateListValueST(int propIdx)
	{
		return null;
	}

	public string state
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

	public string id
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

	public int rmb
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
