/*
 * Keeps price, the signState list of StNewSignInfo, day and month in slots 0 to 3 of one object
 * array, and each property reads and writes its own slot. CreateListValueST hands out a new
 * StNewSignInfo for slot 1.
 */
using System.Collections.Generic;

public class GS2CGetNewSignBack : IRemoteStruct
{
   object[] fieldList;

   public GS2CGetNewSignBack(int price, List<StNewSignInfo> signState, int day, int month)
	{
			this.price = price;
			this.signState = signState;
			this.day = day;
			this.month = month;
	}

   public GS2CGetNewSignBack()
	{
	}

	public void InitializeStruct()
	{
		fieldList = new object[4];
		fieldList[0] = "int";
		fieldList[1] = new List<StNewSignInfo> ();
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
			case 1:
				return new StNewSignInfo();
			default:
				break;
		};
		return null;
	}

	public int price
	{
		set { getFieldList[0] = value; }
		// The getter reads fieldList without the lazy check, so a setter or getFieldList must run
		// first. Until price is set, the slot holds the string "int", and the unboxing cast throws
		// InvalidCastException.
		get { return (int)(fieldList[0]); }
	}

	public List<StNewSignInfo> signState
	{
		set { getFieldList[1] = value; }
		get { return (List<StNewSignInfo>)(fieldList[1]); }
	}

	public int day
	{
		set { getFieldList[2] = value; }
		get { return (int)(fieldList[2]); }
	}

	public int month
	{
		set { getFieldList[3] = value; }
		get { return (int)(fieldList[3]); }
	}

}
