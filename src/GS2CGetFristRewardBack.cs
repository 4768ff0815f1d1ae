/*
 * Holds reward, a list of StMagicBoxInfo, in slot 0 of an object array. The parameterless
 * constructor leaves the array null until getFieldList or the setter creates it with an empty
 * list.
 */
using System.Collections.Generic;

public class GS2CGetFristRewardBack : IRemoteStruct
{
	private object[] fieldList;

	public GS2CGetFristRewardBack (List<StMagicBoxInfo> reward)
	{
		this.reward = reward;
	}

	public GS2CGetFristRewardBack ()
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

	public List<StMagicBoxInfo> reward{
		get{
			return (List<StMagicBoxInfo>)fieldList [0];
		}
		set{
			getFieldList[0] = value;
		}
	}
	
}
