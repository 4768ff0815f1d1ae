/*
 * Wraps the signReward list of StReward in slot 0 of a lazily created object array.
 * CreateListValueST creates its elements.
 */
using System.Collections.Generic;

public class GS2CGetSignRewardBack : IRemoteStruct
{
   object[] fieldList;

   public GS2CGetSignRewardBack(List<StReward> signReward)
	{
			this.signReward = signReward;
	}

   public GS2CGetSignRewardBack()
	{
	}

	public void InitializeStruct()
	{
		fieldList = new object[1];
		fieldList[0] = new List<StReward> ();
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
			// Returns a new StReward for slot 0, signReward, and null for any other index.
			case 0:
				return new StReward();
			default:
				break;
		};
		return null;
	}

	public List<StReward> signReward
	{
		set { getFieldList[0] = value; }
		get { return (List<StReward>)(fieldList[0]); }
	}

}
