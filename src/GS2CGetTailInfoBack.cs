using System.Collections.Generic;

/// <summary>
/// Uses the same layout as GS2CGetTailBack: one tails list of StItem in slot 0 of a lazily created
/// object array.
/// </summary>
public class GS2CGetTailInfoBack : IRemoteStruct
{
   object[] fieldList;

   public GS2CGetTailInfoBack(List<StItem> tails)
	{
			this.tails = tails;
	}

   public GS2CGetTailInfoBack()
	{
	}

	public void InitializeStruct()
	{
		fieldList = new object[1];
		fieldList[0] = new List<StItem> ();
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
			// Index 0 yields a new StItem for tails; every other index yields null.
			case 0:
				return new StItem();
			default:
				break;
		};
		return null;
	}

	public List<StItem> tails
	{
		set { getFieldList[0] = value; }
		get { return (List<StItem>)(fieldList[0]); }
	}

}
