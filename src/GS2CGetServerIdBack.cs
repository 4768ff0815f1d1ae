/// <summary>
/// Wraps one int, serverId, in slot 0 of a lazily created object array.
/// </summary>
public class GS2CGetServerIdBack : IRemoteStruct
{
   object[] fieldList;

   public GS2CGetServerIdBack(int serverId)
	{
			this.serverId = serverId;
	}

   public GS2CGetServerIdBack()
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

	public int serverId
	{
		// Assigning an int boxes it into the slot and replaces the "int" tag. Only after that can
		// the getter's unboxing cast succeed.
		set { getFieldList[0] = value; }
		get { return (int)(fieldList[0]); }
	}

}
