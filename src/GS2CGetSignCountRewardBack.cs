/*
 * Holds an int, day, in slot 0 and the countState list of StNewSignInfo in slot 1 of a lazily
 * created object array.
 */
using System.Collections.Generic;

public class GS2CGetSignCountRewardBack : IRemoteStruct
{
   object[] fieldList;

   public GS2CGetSignCountRewardBack(int day, List<StNewSignInfo> countState)
	{
			this.day = day;
			this.countState = countState;
	}

   public GS2CGetSignCountRewardBack()
	{
	}

	public void InitializeStruct()
	{
		fieldList = new object[2];
		fieldList[0] = "int";
		fieldList[1] = new List<StNewSignInfo> ();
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
			// Case 1 matches countState's slot. If the slot order in InitializeStruct changed,
			// this index would have to follow, or the list's index would get null.
			case 1:
				return new StNewSignInfo();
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

	public List<StNewSignInfo> countState
	{
		set { getFieldList[1] = value; }
		get { return (List<StNewSignInfo>)(fieldList[1]); }
	}

}
