/*
 * Holds stMessageInfos, a list of StMessageInfo, in slot 0 of an object array built on first
 * access. The setter goes through getFieldList, while the getter reads fieldList directly and
 * needs the array to exist already.
 */
using System.Collections.Generic;

public class GS2CGetMessageBack : IRemoteStruct
{
	private object[] fieldList;

	public GS2CGetMessageBack (List<StMessageInfo> stMessageInfos)
	{
		this.stMessageInfos = stMessageInfos;
	}

	public GS2CGetMessageBack ()
	{
	}

	public void InitializeStruct(){
		fieldList = new object[1];
		fieldList [0] = new List<StMessageInfo>();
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
			return new StMessageInfo ();
		default:
			break;
		}
		return null;
	}

	public List<StMessageInfo> stMessageInfos{
		get{
			return (List<StMessageInfo>)fieldList [0];
		}
		set{
			getFieldList[0] = value;
		}
	}
	
}
