/// <summary>
/// Wraps one int, count, in slot 0 of a lazily created object array. CreateListValueST returns null
/// for every index because no slot holds a list.
/// </summary>
public class GS2CGetShareCoinBack : IRemoteStruct
{
   object[] fieldList;

   public GS2CGetShareCoinBack(int count)
	{
			this.count = count;
	}

   public GS2CGetShareCoinBack()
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

	public int count
	{
		set { getFieldList[0] = value; }
		get { return (int)(fieldList[0]); }
	}

}
