/*
 * Pairs gameRecord, a list of StGameRecord in slot 0, with a single int sex in slot 1 of an object
 * array built on first use. InitializeStruct seeds slot 0 with an empty list and slot 1 with the
 * type name "int".
 */
using System.Collections.Generic;

public class GS2CGetGameRecord : IRemoteStruct
{
	private object[] fieldList;

	public GS2CGetGameRecord (List<StGameRecord> gameRecord, int sex)
	{
		this.gameRecord = gameRecord;
		this.sex = sex;
	}

	public GS2CGetGameRecord ()
	{
	}

	public void InitializeStruct(){
		fieldList = new object[2];
		fieldList [0] = new List<StGameRecord>();
		fieldList[1] = "int";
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
			return new StGameRecord ();
		default:
			break;
		}
		return null;
	}

	public List<StGameRecord> gameRecord{
		get{
			return (List<StGameRecord>)fieldList [0];
		}
		set{
			getFieldList[0] = value;
		}
	}
	public int sex{
		get{
			return (int)fieldList [1];
		}
		set{
			getFieldList[1] = value;
		}
	}
	
}
