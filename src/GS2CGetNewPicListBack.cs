/*
 * Stores picInfo, a list of StNewPicInfo, in slot 0 of an object array that getFieldList creates
 * on first use with an empty list. CreateListValueST gives a new StNewPicInfo for index 0 and null
 * for any other index.
 */
using System.Collections.Generic;

public class GS2CGetNewPicListBack : IRemoteStruct
{
	private object[] fieldList;

	public GS2CGetNewPicListBack (List<StNewPicInfo> picInfo)
	{
		this.picInfo = picInfo;
	}

	public GS2CGetNewPicListBack ()
	{
	}

	public void InitializeStruct(){
		fieldList = new object[1];
		fieldList [0] = new List<StNewPicInfo>();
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
			return new StNewPicInfo ();
		default:
			break;
		}
		return null;
	}

	public List<StNewPicInfo> picInfo{
		get{
			return (List<StNewPicInfo>)fieldList [0];
		}
		set{
			getFieldList[0] = value;
		}
	}
	
}
