/*
 * Stores Chouren, a list of StNewChouren, plus the ints drawCount and draw in slots 0 to 2 of an
 * object array created on first use. Slot 0 starts as an empty list, and slots 1 and 2 hold the
 * type name "int" until they are set. CreateListValueST builds StNewChouren elements for index 0
 * only.
 */
using System.Collections.Generic;

public class GS2CGetNewChourenBack : IRemoteStruct
{
	private object[] fieldList;

	public GS2CGetNewChourenBack (List<StNewChouren> Chouren, int drawCount, int draw)
	{
		this.Chouren = Chouren;
		this.drawCount = drawCount;
		this.draw = draw;
	}

	public GS2CGetNewChourenBack ()
	{
	}

	public void InitializeStruct(){
		fieldList = new object[3];
		fieldList [0] = new List<StNewChouren>();
		fieldList[1] = "int";
		fieldList[2] = "int";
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
			return new StNewChouren ();
		default:
			break;
		}
		return null;
	}

	public List<StNewChouren> Chouren{
		get{
			return (List<StNewChouren>)fieldList [0];
		}
		set{
			getFieldList[0] = value;
		}
	}
	public int drawCount{
		get{
			return (int)fieldList [1];
		}
		set{
			getFieldList[1] = value;
		}
	}
	public int draw{
		get{
			return (int)fieldList [2];
		}
		set{
			getFieldList[2] = value;
		}
	}
	
}
