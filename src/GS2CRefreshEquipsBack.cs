/*
 * Wraps one list of StItem in slot 0 of a lazily created array. InitializeStruct puts an empty
 * list there. CreateListValueST returns a fresh StItem for index 0 and null for any other index.
 */
using System.Collections.Generic;

public class GS2CRefreshEquipsBack:IRemoteStruct
{
	private object[] fieldList;
	public GS2CRefreshEquipsBack(List<StItem> equips)
	{
		this.equips = equips;
	}
	public GS2CRefreshEquipsBack(){}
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
		if(checkoutIdx==0)
		{
			return new StItem();
		}
		return null;
	}

	public List<StItem> equips
	{
		get
		{
			// The cast expects a List of StItem, which slot 0 holds after InitializeStruct or
			// after the setter runs.
			return (List<StItem>)fieldList[0];
		}

		set
		{
			getFieldList[0] = value;
		}
	}
}
