/*
 * Holds pingbis, a list of StPingbi, with the ints drawCount and draw in slots 0 to 2 of an object
 * array built on first use. Setters create the array through getFieldList if needed, but getters
 * index fieldList directly. A fresh parameterless instance must therefore be initialized or set
 * before it is read.
 */
using System.Collections.Generic;

public class GS2CGetNewPingbiListBack : IRemoteStruct
{
	private object[] fieldList;

	public GS2CGetNewPingbiListBack (List<StPingbi> pingbis, int drawCount, int draw)
	{
		this.pingbis = pingbis;
		this.drawCount = drawCount;
		this.draw = draw;
	}

	public GS2CGetNewPingbiListBack ()
	{
	}

	public void InitializeStruct(){
		fieldList = new object[3];
		fieldList [0] = new List<StPingbi>();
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
			return new StPingbi ();
		default:
			break;
		}
		return null;
	}

	public List<StPingbi> pingbis{
		get{
			return (List<StPingbi>)fieldList [0];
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
