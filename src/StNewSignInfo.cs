/// <summary>
/// Holds two int values, day and state, in a two-slot object array that starts out holding
/// type-name strings. A setter fills its slot, and a getter unboxes whatever is there, so each
/// field must be set before it is read.
/// </summary>
public class StNewSignInfo : IRemoteStruct
{
	private object[] fieldList;

	public StNewSignInfo(int day, int state)
	{
		this.day = day;
		this.state = state;
	}

	public StNewSignInfo()
	{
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

	public int day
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

	public int state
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
}
