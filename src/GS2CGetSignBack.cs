/// <summary>
/// Holds four ints, state, day, fristFlag and days, in slots 0 to 3 of a lazily created object
/// array.
/// </summary>
public class GS2CGetSignBack : IRemoteStruct
{
   object[] fieldList;

   /// <summary>
   /// Parameters map to slots by position. Swapping day and days here would silently swap the
   /// values both properties return.
   /// </summary>
   public GS2CGetSignBack(int state, int day, int fristFlag, int days)
	{
			this.state = state;
			this.day = day;
			this.fristFlag = fristFlag;
			this.days = days;
	}

   public GS2CGetSignBack()
	{
	}

	public void InitializeStruct()
	{
		fieldList = new object[4];
		fieldList[0] = "int";
		fieldList[1] = "int";
		fieldList[2] = "int";
		fieldList[3] = "int";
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

	public int state
	{
		set { getFieldList[0] = value; }
		// Only a boxed int unboxes here. A slot still holding its "int" tag throws
		// InvalidCastException.
		get { return (int)(fieldList[0]); }
	}

	public int day
	{
		set { getFieldList[1] = value; }
		get { return (int)(fieldList[1]); }
	}

	public int fristFlag
	{
		set { getFieldList[2] = value; }
		get { return (int)(fieldList[2]); }
	}

	public int days
	{
		set { getFieldList[3] = value; }
		get { return (int)(fieldList[3]); }
	}

}
