/*
 * Holds friends, a list of StNewFriend, and the ints drawCount and draw in slots 0 to 2 of an
 * object array created on first access. InitializeStruct seeds an empty list and two "int" type
 * names. CreateListValueST returns a new StNewFriend for index 0 and null otherwise.
 */
using System.Collections.Generic;

public class GS2CGetNewFriendBack : IRemoteStruct
{
	private object[] fieldList;

	public GS2CGetNewFriendBack (List<StNewFriend> friends, int drawCount, int draw)
	{
		this.friends = friends;
		this.drawCount = drawCount;
		this.draw = draw;
	}

	public GS2CGetNewFriendBack ()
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

	public List<StNewFriend> friends{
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
