/// <summary>
/// Holds one rank entry of eight fields in an object array: a long roleId, an int rank, a string
/// nickname and five more ints. The first setter allocates the array and seeds it with type names,
/// then stores its value.
/// </summary>
public class StRank : IRemoteStruct
{
	private object[] fieldList;

	/// <summary>
	/// Fills all eight slots in order, so an instance built here can be read in full, whereas the
	/// parameterless constructor leaves fieldList null.
	/// </summary>
	public StRank(long roleId, int rank, string nickname, int count, int roomType, int state, int rankType, int picId)
	{
		this.roleId = roleId;
		this.rank = rank;
		this.nickname = nickname;
		this.count = count;
		this.roomType = roomType;
		this.state = state;
		this.rankType = rankType;
		this.picId = picId;
	}

	public StRank()
	{
	}

	public void InitializeStruct()
	{
		fieldList = new object[8];
		fieldList[0] = "long";
		fieldList[1] = "int";
		fieldList[2] = "string";
		fieldList[3] = "int";
		fieldList[4] = "int";
		fieldList[5] = "int";
		fieldList[6] = "int";
		fieldList[7] = "int";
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

	public long roleId
	{
		get
		{
			// Only a boxed long unboxes here; the roleId setter always writes a long into slot 0.
			return (long)fieldList[0];
		}
		set
		{
			getFieldList[0] = value;
		}
	}

	public int rank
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

	public string nickname
	{
		get
		{
			return (string)fieldList[2];
		}
		set
		{
			getFieldList[2] = value;
		}
	}

	public int count
	{
		get
		{
			return (int)fieldList[3];
		}
		set
		{
			getFieldList[3] = value;
		}
	}

	public int roomType
	{
		get
		{
			return (int)fieldList[4];
		}
		set
		{
			getFieldList[4] = value;
		}
	}

	public int state
	{
		get
		{
			return (int)fieldList[5];
		}
		set
		{
			getFieldList[5] = value;
		}
	}

	public int rankType
	{
		get
		{
			return (int)fieldList[6];
		}
		set
		{
			getFieldList[6] = value;
		}
	}

	public int picId
	{
		get
		{
			return (int)fieldList[7];
		}
		set
		{
			getFieldList[7] = value;
		}
	}
}
