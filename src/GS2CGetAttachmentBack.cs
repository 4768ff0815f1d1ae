/*
 * Holds one reply value, a list of StMagicBoxInfo, in slot 0 of an object array that getFieldList
 * creates on first use. CreateListValueST supplies new StMagicBoxInfo elements for that slot.
 */
using System.Collections.Generic;

public class GS2CGetAttachmentBack : IRemoteStruct
{
	private object[] fieldList;

	public GS2CGetAttachmentBack (List<StMagicBoxInfo> rewardList)
	{
		this.rewardList = rewardList;
	}

	public GS2CGetAttachmentBack ()
	{
	}

	public void InitializeStruct(){
		fieldList = new object[1];
		fieldList [0] = new List<StMagicBoxInfo>();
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
			return new StMagicBoxInfo ();
		default:
			break;
		}
		return null;
	}

	public List<StMagicBoxInfo> rewardList{
		get{
			// Reads fieldList directly, so the array is null until getFieldList, InitializeStruct
			// or the setter has run.
			return (List<StMagicBoxInfo>)fieldList [0];
		}
		set{
			getFieldList[0] = value;
		}
	}
	
}
