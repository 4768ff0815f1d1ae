/// <summary>
/// Wraps a single int, day, in slot 0 of a lazily created object array. CreateListValueST has no
/// list slot to serve and returns null for any index.
/// </summary>
public class GS2CGetNewSignRewardBack : IRemoteStruct
{
   object[] fieldList;

   public GS2CGetNewSignRewardBack(int day)
	{
			this.day = day;
	}

   public GS2CGetNewSignRewardBack()
	{
	}

	public void InitializeStruct()
	{
		fieldList = new object[1];
		fieldList[0] = "int";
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

	public int day
	{
		set { getFieldList[0] = value; }
		get { return (int)(fieldList[0]); }
	}

}
