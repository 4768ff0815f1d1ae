/*
 * Wraps the SendFlowerRank list of StSendFlowerRank in slot 0 of a lazily created object array.
 * CreateListValueST builds its elements.
 */
using System.Collections.Generic;

public class GS2CGetSendFlowerRankBack : IRemoteStruct
{
   object[] fieldList;

   public GS2CGetSendFlowerRankBack(List<StSendFlowerRank> SendFlowerRank)
	{
			this.SendFlowerRank = SendFlowerRank;
	}

   public GS2CGetSendFlowerRankBack()
	{
	}

	public void InitializeStruct()
	{
		fieldList = new object[1];
		fieldList[0] = new List<StSendFlowerRank> ();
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
			case 0:
				return new StSendFlowerRank();
			default:
				break;
		};
		return null;
	}

	/// <summary>
	/// Setting this replaces the stored list object itself; the empty list from InitializeStruct is
	/// not filled.
	/// </summary>
	public List<StSendFlowerRank> SendFlowerRank
	{
		set { getFieldList[0] = value; }
		get { return (List<StSendFlowerRank>)(fieldList[0]); }
	}

}
