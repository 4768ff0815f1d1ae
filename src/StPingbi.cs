/// <summary>
/// Stores six fields for one role as boxed values in an object array: a long roleId, int picId, sex
/// and lv, and string nickname and cosDiyPicId. Setters create the array on demand, and getters
/// cast each value back by its position.
/// </summary>
public class StPingbi : IRemoteStruct
{
	private object[] fieldList;

	/// <summary>
	/// Assigning all six through the setters leaves no type-name placeholder behind, so every
	/// getter works on an instance built this way.
	/// </summary>
	public StPingbi(long roleId, int picId, string nickname, int sex, int lv, string cosDiyPicId)
	{
		this.roleId = roleId;
		this.picId = picId;
		this.nickname = nickname;
		this.sex = sex;
		this.lv = lv;
		this.cosDiyPicId = cosDiyPicId;
	}

	public StPingbi()
	{
	}

	public void InitializeStruct()
	{
		fieldList = new object[6];
		fieldList[0] = "long";
		fieldList[1] = "int";
		fieldList[2] = "string";
		fieldList[3] = "int";
		fieldList[4] = "int";
		fieldList[5] = "string";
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
			return (long)fieldList[0];
		}
		set
		{
			getFieldList[0] = value;
		}
	}

	public int picId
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

	public int sex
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

	public int lv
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

	public string cosDiyPicId
	{
		get
		{
			return (string)fieldList[5];
		}
		set
		{
			getFieldList[5] = value;
		}
	}
}
