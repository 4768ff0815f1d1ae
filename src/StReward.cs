/// <summary>
/// Holds three ints, id, type and num, as boxed values in an object array that the setters create
/// on first use. The getters unbox each slot, so each field must be set first.
/// </summary>
public class StReward : IRemoteStruct
{
	private object[] fieldList;

	public StReward(int id, int type, int num)
	{
		this.id = id;
		this.type = type;
		this.num = num;
	}

	public StReward()
	{
	}

	public void InitializeStruct()
	{
		fieldList = new object[3];
		fieldList[0] = "int";
		fieldList[1] = "int";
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

	/// <summary>
	/// All three fields are plain ints, so no element struct is returned.
	/// </summary>
	public IRemoteStruct CreateListValueST(int propIdx)
	{
		return null;
	}

	public int id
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

	public int type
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

	public int num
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
