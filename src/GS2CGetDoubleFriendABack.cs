/*
 * Groups a list of StFriend with an int list and a string list in a three-slot object array built
 * on first use. Slot 0 starts as an empty list. Slots 1 and 2 start as the type names "Array.int"
 * and "Array.string" and become lists only when sex or cosDiyPicList is set.
 */
using System;
using System.Collections.Generic;

public class GS2CGetDoubleFriendABack : IRemoteStruct
{
	private object[] fieldList;

	public GS2CGetDoubleFriendABack (List<StFriend> doubleFriends, List<int> sex, List<string> cosDiyPicList)
	{
		this.doubleFriends = doubleFriends;
		this.sex = sex;
		this.cosDiyPicList = cosDiyPicList;
	}

	public GS2CGetDoubleFriendABack ()
	{
	}

	public void InitializeStruct(){
		fieldList = new object[3];
		fieldList [0] = new List<StFriend>();
		fieldList[1] = "Array.int";
		fieldList[2] = "Array.string";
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
	/// Only index 0 holds structures, so the int and string lists at 1 and 2 get null here.
	/// </summary>
	public IRemoteStruct CreateListValueST (int propIdx)
	{
		switch (propIdx) {
		case  0 :
			return new StFriend ();
		default:
			break;
		}
		return null;
	}

	public List<StFriend> doubleFriends{
		get{
			return (List<StFriend>)fieldList [0];
		}
		set{
			getFieldList[0] = value;
		}
	}
	public List<int> sex{
		get{
			return (List<int>)fieldList [1];
		}
		set{
			getFieldList[1] = value;
		}
	}
	public List<string> cosDiyPicList{
		get{
			return (List<string>)fieldList [2];
		}
		set{
			getFieldList[2] = value;
		}
	}
	
}
