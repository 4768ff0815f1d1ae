/*
 * Wraps one list of StItem in slot 0 of an array that getFieldList creates on first use.
 * InitializeStruct seeds the slot with an empty list. CreateListValueST returns a new StItem for
 * index 0 and null for any other index.
 */
using System.Collections.Generic;

public class GS2CRefreshCharacterBack:IRemoteStruct
{
	private object[] fieldList;
	public GS2CRefreshCharacterBack(List<StItem> headIds)
	{
		this.headIds = headIds;
	}
	public GS2CRefreshCharacterBack(){}
	public void InitializeStruct()
	{
		fieldList = new object[1];
		fieldList[0] = new List<StItem>();
	}

	public object[] getFieldList
	{
		get
		{
			if (fieldList == null)
			{
				InitializeStruct();
			}
			return fieldList;
		}
	}

	public IRemoteStruct CreateListValueST(int propIdx){
		int checkoutIdx=propIdx;
		// Only index 0 holds a list of structs, so only it gets an element instance.
		if(checkoutIdx==0)
		{
			return new StItem();
		}
		return null;
	}

	public List<StItem> headIds
	{
		get
		{
			return (List<StItem>)fieldList[0];
		}

		set
		{
			getFieldList[0] = value;
		}
	}
}
