/*
 * Holds the countState list of StNewSignInfo in slot 0 and an int, day, in slot 1 of a lazily
 * created object array.
 */
using System.Collections.Generic;

public class GS2CGetSignCountInfoBack : IRemoteStruct
{
   object[] fieldList;

   public GS2CGetSignCountInfoBack(List<StNewSignInfo> countState, int day)
	{
			this.countState = countState;
			this.day = day;
	}

   public GS2CGetSignCountInfoBack()
	{
	}

	public void InitializeStruct()
	{
		fieldList = new object[2];
		fieldList[0] = new List<StNewSignInfo> ();
		fieldList[1] = "int";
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
			// Index 0 is countState's slot here. GS2CGetSignCountRewardBack keeps the same kind of
			// list at slot 1 instead.
			case 0:
				return new StNewSignInfo();
			default:
				break;
		};
		return null;
	}

	public List<StNewSignInfo> countState
	{
		set { getFieldList[0] = value; }
		get { return (List<StNewSignInfo>)(fieldList[0]); }
	}

	public int day
	{
		set { getFieldList[1] = value; }
		get { return (int)(fieldList[1]); }
	}

}
