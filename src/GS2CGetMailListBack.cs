/*
 * Combines mailList, a list of StMailList in slot 0, with three ints, mailState, num and maxNum,
 * in slots 1 to 3 of an object array built on first use. InitializeStruct puts an empty list in
 * slot 0 and the type name "int" in the others. The four-argument constructor replaces them all
 * through the setters.
 */
using System.Collections.Generic;

public class GS2CGetMailListBack : IRemoteStruct
{
	private object[] fieldList;

	public GS2CGetMailListBack (List<StMailList> mailList, int mailState, int num, int maxNum)
	{
		this.mailList = mailList;
		this.mailState = mailState;
		this.num = num;
		this.maxNum = maxNum;
	}

	public GS2CGetMailListBack ()
	{
	}

	public void InitializeStruct(){
		fieldList = new object[4];
		fieldList [0] = new List<StMailList>();
		fieldList[1] = "int";
		fieldList[2] = "int";
		fieldList[3] = "int";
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
			return new StMailList ();
		default:
			break;
		}
		return null;
	}

	public List<StMailList> mailList{
		get{
			return (List<StMailList>)fieldList [0];
		}
		set{
			getFieldList[0] = value;
		}
	}
	public int mailState{
		get{
			return (int)fieldList [1];
		}
		set{
			getFieldList[1] = value;
		}
	}
	public int num{
		get{
			return (int)fieldList [2];
		}
		set{
			getFieldList[2] = value;
		}
	}
	public int maxNum{
		get{
			return (int)fieldList [3];
		}
		set{
			getFieldList[3] = value;
		}
	}
	
}
