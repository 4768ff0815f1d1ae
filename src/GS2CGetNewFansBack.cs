/*
 * Keeps fans, a list of StNewFriend, in slot 0 and the ints drawCount and draw in slots 1 and 2 of
 * an object array created on first use. Reading drawCount or draw before setting them fails,
 * because those slots still hold the type name "int".
 */
using System.Collections.Generic;

public class GS2CGetNewFansBack : IRemoteStruct
{
	private object[] fieldList;

	public GS2CGetNewFansBack (List<StNewFriend> fans, int drawCount, int draw)
	{
		this.fans = fans;
		this.drawCount = drawCount;
		this.draw = draw;
	}

	public GS2CGetNewFansBack ()
	{
	}

	public void InitializeStruct(){
		fieldList = new object[3];
		fieldList [0] = new List<StNewFriend>();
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
			return new StNewFriend ();
		default:
			break;
		}
		return null;
	}

	public List<StNewFriend> fans{
		get{
			return (List<StNewFriend>)fieldList [0];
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
