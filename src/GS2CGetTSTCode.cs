/// <summary>
/// Holds an int, appId, and two strings, sign and diyPicId, in slots 0 to 2 of a lazily created
/// object array.
/// </summary>
public class GS2CGetTSTCode : IRemoteStruct
{
   object[] fieldList;

   public GS2CGetTSTCode(int appId, string sign, string diyPicId)
	{
			this.appId = appId;
			this.sign = sign;
			this.diyPicId = diyPicId;
	}

   public GS2CGetTSTCode()
	{
	}

	public void InitializeStruct()
	{
		// Slot 0 is the only non-string here, so appId is the one property whose read throws
		// before it is set. sign and diyPicId return their tag text instead.
		fieldList = new object[3];
		fieldList[0] = "int";
		fieldList[1] = "string";
		fieldList[2] = "string";
	}

	public object[] getFieldList
	{
		get
		{
			if( fieldList==null) InitializeStruct();
			return fieldList;
		}
	}

	public IRemoteStruct CreateListValueST(int propIdx)
	{
		int dwValue = propIdx;
		switch(dwValue)
		{
			default:
				break;
		};
		return null;
	}

	public int appId
	{
		set { getFieldList[0] = value; }
		get { return (int)(fieldList[0]); }
	}

	public string sign
	{
		set { getFieldList[1] = value; }
		get { return (string)(fieldList[1]); }
	}

	public string diyPicId
	{
		set { getFieldList[2] = value; }
		get { return (string)(fieldList[2]); }
	}

}
