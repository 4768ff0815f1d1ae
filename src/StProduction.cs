/// <summary>
/// Carries eight product fields as boxed values in an object array that the first setter creates,
/// indexed 0 to 7. These are an int id, six strings (appleId, wpId, alipayId, title, desc, rmb) and
/// an int picId.
/// </summary>
public class StProduction : IRemoteStruct
{
	private object[] fieldList;

	public StProduction(int id, string appleId, string wpId, string alipayId, string title, string desc, string rmb, int picId)
	{
		this.id = id;
		this.appleId = appleId;
		this.wpId = wpId;
		this.alipayId = alipayId;
		this.title = title;
		this.desc = desc;
		this.rmb = rmb;
		this.picId = picId;
	}

	public StProduction()
	{
	}

	public void InitializeStruct()
	{
		// rmb is a string slot here, unlike the int rmb in StRecipt and StRole, so its value is
		// stored and read as text.
		fieldList = new object[8];
		fieldList[0] = "int";
		fieldList[1] = "string";
		fieldList[2] = "string";
		fieldList[3] = "string";
		fieldList[4] = "string";
		fieldList[5] = "string";
		fieldList[6] = "string";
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

	public string appleId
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

	public string wpId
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

	public string alipayId
	{
		get
		{
			return (string)fieldList[3];
		}
		set
		{
			getFieldList[3] = value;
		}
	}

	public string title
	{
		get
		{
			return (string)fieldList[4];
		}
		set
		{
			getFieldList[4] = value;
		}
	}

	public string desc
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

	public string rmb
	{
		get
		{
			return (string)fieldList[6];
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
			// Unboxes to int, so slot 7 must hold a boxed int written through picId, not the
			// placeholder string "int".
			return (int)fieldList[7];
		}
		set
		{
			getFieldList[7] = value;
		}
	}
}
