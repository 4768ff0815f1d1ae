/// <summary>
/// Stores an int index, a string content and an int result in a three-slot object array that the
/// first setter creates. Each slot starts as its type name and is replaced by the value its setter
/// writes.
/// </summary>
public class StOption : IRemoteStruct
{
	private object[] fieldList;

	public StOption(int index, string content, int result)
	{
		this.index = index;
		this.content = content;
		this.result = result;
	}

	public StOption()
	{
	}

	public void InitializeStruct()
	{
		fieldList = new object[3];
		fieldList[0] = "int";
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

	/// <summary>
	/// No field here is a list, so this returns null for every index.
	/// </summary>
	public IRemoteStruct CreateListValueST(int propIdx)
	{
		return null;
	}

	public int index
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

	public string content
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

	public int result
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
