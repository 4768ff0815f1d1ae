/*
 * Wraps the seasonInfo list of StSeasonInfo in slot 0 of a lazily created object array.
 * CreateListValueST creates StSeasonInfo elements for that slot.
 */
using System.Collections.Generic;

public class GS2CGetSeasonInfoBack : IRemoteStruct
{
   object[] fieldList;

   public GS2CGetSeasonInfoBack(List<StSeasonInfo> seasonInfo)
	{
			this.seasonInfo = seasonInfo;
	}

   public GS2CGetSeasonInfoBack()
	{
	}

	public void InitializeStruct()
	{
		fieldList = new object[1];
		// The empty-list placeholder means seasonInfo reads back as an empty list once the array
		// exists, even if it was never set.
		fieldList[0] = new List<StSeasonInfo> ();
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
				return new StSeasonInfo();
			default:
				break;
		};
		return null;
	}

	public List<StSeasonInfo> seasonInfo
	{
		set { getFieldList[0] = value; }
		get { return (List<StSeasonInfo>)(fieldList[0]); }
	}

}
