/*
 * Holds a list of StIncreaseRank in slot 0 of an object array that getFieldList builds on first
 * use. InitializeStruct seeds that slot with an empty list, and CreateListValueST returns new
 * StIncreaseRank instances for index 0.
 */
using System.Collections.Generic;

public class GS2CGetDailyRankBack : IRemoteStruct
{
	private object[] fieldList;

	public GS2CGetDailyRankBack (List<StIncreaseRank> dailyScore)
	{
		this.dailyScore = dailyScore;
	}

	public GS2CGetDailyRankBack ()
	{
	}

	public void InitializeStruct(){
		fieldList = new object[1];
		fieldList [0] = new List<StIncreaseRank>();
	}
	public object[] getFieldList {
		get {	
			if(fieldList == null){
				InitializeStruct();
			}
			return fieldList;
		}
	}
	
	public IRemoteStruct CreateListValueST (int propIdx)
	{
		switch (propIdx) {
		case  0 :
			return new StIncreaseRank ();
		default:
			break;
		}
		return null;
	}

	public List<StIncreaseRank> dailyScore{
		get{
			return (List<StIncreaseRank>)fieldList [0];
		}
		set{
			getFieldList[0] = value;
		}
	}
	
}
