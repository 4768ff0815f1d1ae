/*
 * Wraps the pingbis list of StPingbi in slot 0 of a lazily created object array. CreateListValueST
 * produces new StPingbi elements for that slot.
 */
using System.Collections.Generic;

public class GS2CGetPingbiListBack : IRemoteStruct
{
   object[] fieldList;

   public GS2CGetPingbiListBack(List<StPingbi> pingbis)
	{
			this.pingbis = pingbis;
	}

   public GS2CGetPingbiListBack()
	{
	}

	public void InitializeStruct()
	{
		fieldList = new object[1];
		fieldList[0] = new List<StPingbi> ();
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
			// Only index 0, the pingbis slot, yields an element; any other index yields null.
			case 0:
				return new StPingbi();
			default:
				break;
		};
		return null;
	}

	public List<StPingbi> pingbis
	{
		set { getFieldList[0] = value; }
		get { return (List<StPingbi>)(fieldList[0]); }
	}

}
