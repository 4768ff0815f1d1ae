/// <summary>
/// Holds a string fileId and an int index and state in a three-slot object array created on first
/// write. Until a setter runs, each slot holds its type name rather than a value, so the getters
/// expect every field to be set first.
/// </summary>
public class StPhotoWall : IRemoteStruct
{
	private object[] fieldList;

	public StPhotoWall(string fileId, int index, int state)
	{
		this.fileId = fileId;
		this.index = index;
		this.state = state;
	}

	public StPhotoWall()
	{
	}

	public void InitializeStruct()
	{
		fieldList = new object[3];
		fieldList[0] = "string";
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

	public IRemoteStruct CreateListValueST(int propIdx)
	{
		return null;
	}

	public string fileId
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

	public int index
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

	public int state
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
