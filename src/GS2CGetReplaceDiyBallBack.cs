/// <summary>
/// Wraps one string, diyBallId, in slot 0 of a lazily created object array.
/// </summary>
public class GS2CGetReplaceDiyBallBack : IRemoteStruct
{
   object[] fieldList;

   public GS2CGetReplaceDiyBallBack(string diyBallId)
	{
			this.diyBallId = diyBallId;
	}

   public GS2CGetReplaceDiyBallBack()
	{
	}

	public void InitializeStruct()
	{
		fieldList = new object[1];
		fieldList[0] = "string";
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

	public string diyBallId
	{
		set { getFieldList[0] = value; }
		// Returns the placeholder text "string" if read after the array exists but before
		// diyBallId is set.
		get { return (string)(fieldList[0]); }
	}

}
