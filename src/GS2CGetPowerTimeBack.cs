/// <summary>
/// Wraps one int, time, in slot 0 of a lazily created object array. Until time is set, the slot
/// holds the string "int", so reading time first makes the unboxing cast throw.
/// </summary>
public class GS2CGetPowerTimeBack : IRemoteStruct
{
   object[] fieldList;

   public GS2CGetPowerTimeBack(int time)
	{
			this.time = time;
	}

   public GS2CGetPowerTimeBack()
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

	public int time
	{
		set { getFieldList[0] = value; }
		get { return (int)(fieldList[0]); }
	}

}
