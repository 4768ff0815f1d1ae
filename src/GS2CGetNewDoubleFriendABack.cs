/*
 * Holds doubleFriends, a list of StNewFriend, with the ints drawCount and draw in a three-slot
 * object array that getFieldList builds on first use. The three-argument constructor sets all
 * three slots, and its first setter call creates the array.
 */
using System.Collections.Generic;

public class GS2CGetNewDoubleFriendABack : IRemoteStruct
{
	private object[] fieldList;

	public GS2CGetNewDoubleFriendABack (List<StNewFriend> doubleFriends, int drawCount, int draw)
	{
		this.doubleFriends = doubleFriends;
		this.drawCount = drawCount;
		this.draw = draw;
	}

	public GS2CGetNewDoubleFriendABack ()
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
	
	/// <summary>
	/// Index 0 is the only list slot, so it alone yields a new StNewFriend.
	/// </summary>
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

	public List<StNewFriend> doubleFriends{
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
