/*
 * Holds a seasonInfo list of StSeasonRank in slot 0 and a single StSeasonRank, mySeasonInfo, in
 * slot 1 of a lazily created object array.
 */
using System.Collections.Generic;

public class GS2CGetSeasonRankBack : IRemoteStruct
{
   object[] fieldList;

   public GS2CGetSeasonRankBack(List<StSeasonRank> seasonInfo, StSeasonRank mySeasonInfo)
	{
			this.seasonInfo = seasonInfo;
			this.mySeasonInfo = mySeasonInfo;
	}

   public GS2CGetSeasonRankBack()
	{
	}

	public void InitializeStruct()
	{
		fieldList = new object[2];
		fieldList[0] = new List<StSeasonRank> ();
		// Slot 1 starts as a fresh StSeasonRank, so mySeasonInfo is non-null once the array
		// exists.
		fieldList[1] = new StSeasonRank ();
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
			// Only the list at slot 0 gets elements here. Slot 1 holds a single struct, so index 1
			// returns null like any other index.
			case 0:
				return new StSeasonRank();
			default:
				break;
		};
		return null;
	}

	public List<StSeasonRank> seasonInfo
	{
		set { getFieldList[0] = value; }
		get { return (List<StSeasonRank>)(fieldList[0]); }
	}

	public StSeasonRank mySeasonInfo
	{
		set { getFieldList[1] = value; }
		get { return (StSeasonRank)(fieldList[1]); }
	}

}
