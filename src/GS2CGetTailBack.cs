/*
 * Wraps the tails list of StItem in slot 0 of a lazily created object array. CreateListValueST
 * creates StItem elements for that slot.
 */
using System.Collections.Generic;

public class GS2CGetTailBack : IRemoteStruct
{
   object[] fieldList;

   public GS2CGetTailBack(List<StItem> tails)
	{
			this.tails = tails;
	}

   public GS2CGetTailBack()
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
			// Index 0 is the tails slot; other indexes get null.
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
