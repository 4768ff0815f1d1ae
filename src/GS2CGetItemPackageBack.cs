/*
 * Holds itemList, a list of StItemInfo, in slot 0 of an object array that getFieldList creates on
 * first access. CreateListValueST answers index 0 with a new StItemInfo and any other index with
 * null.
 */
using System.Collections.Generic;

public class GS2CGetItemPackageBack : IRemoteStruct
{
	private object[] fieldList;

	public GS2CGetItemPackageBack (List<StItemInfo> itemList)
	{
		this.itemList = itemList;
	}

	public GS2CGetItemPackageBack ()
	{
	}

	public void InitializeStruct(){
		fieldList = new object[1];
		fieldList [0] = new List<StItemInfo>();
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
			return new StItemInfo ();
		default:
			break;
		}
		return null;
	}

	public List<StItemInfo> itemList{
		get{
			return (List<StItemInfo>)fieldList [0];
		}
		set{
			getFieldList[0] = value;
		}
	}
	
}
