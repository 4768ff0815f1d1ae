/*
 * Holds SendFlowerList, a list of StSendFlowerInfo, in slot 0 of an object array that getFieldList
 * builds when first touched. CreateListValueST makes a new StSendFlowerInfo for index 0 and
 * returns null for any other index.
 */
using System.Collections.Generic;

public class GS2CGetFlowerFromBack : IRemoteStruct
{
	private object[] fieldList;

	public GS2CGetFlowerFromBack (List<StSendFlowerInfo> SendFlowerList)
	{
		this.SendFlowerList = SendFlowerList;
	}

	public GS2CGetFlowerFromBack ()
	{
	}

	public void InitializeStruct(){
		fieldList = new object[1];
		fieldList [0] = new List<StSendFlowerInfo>();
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
			return new StSendFlowerInfo ();
		default:
			break;
		}
		return null;
	}

	public List<StSendFlowerInfo> SendFlowerList{
		get{
			return (List<StSendFlowerInfo>)fieldList [0];
		}
		set{
			getFieldList[0] = value;
		}
	}
	
}
