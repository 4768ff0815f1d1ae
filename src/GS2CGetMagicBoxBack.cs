/*
 * Keeps buyInfo, a list of StMagicBoxBuyInfo, in slot 0 of an object array that starts out holding
 * an empty list. Index 0 in CreateListValueST yields a fresh StMagicBoxBuyInfo, and other indexes
 * yield null.
 */
using System.Collections.Generic;

public class GS2CGetMagicBoxBack : IRemoteStruct
{
	private object[] fieldList;

	public GS2CGetMagicBoxBack (List<StMagicBoxBuyInfo> buyInfo)
	{
		this.buyInfo = buyInfo;
	}

	public GS2CGetMagicBoxBack ()
	{
	}

	public void InitializeStruct(){
		fieldList = new object[1];
		fieldList [0] = new List<StMagicBoxBuyInfo>();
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
			return new StMagicBoxBuyInfo ();
		default:
			break;
		}
		return null;
	}

	public List<StMagicBoxBuyInfo> buyInfo{
		get{
			return (List<StMagicBoxBuyInfo>)fieldList [0];
		}
		set{
			getFieldList[0] = value;
		}
	}
	
}
