/*
 * Keeps a single list of StIncreaseRank in slot 0 of an object array created on first use. The
 * getter reads the array directly, so the setter or getFieldList must run before dailyScore is
 * read.
 */
using System.Collections.Generic;

public class GS2CGetDianzanRankBack : IRemoteStruct
{
	private object[] fieldList;

	public GS2CGetDianzanRankBack (List<StIncreaseRank> dailyScore)
	{
		this.dailyScore = dailyScore;
	}

	public GS2CGetDianzanRankBack ()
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
