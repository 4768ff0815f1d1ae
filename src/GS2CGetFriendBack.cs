/*
 * Stores friends as a list of StFriend, beside the int list sex and the string list cosDiyPicList,
 * in slots 0, 1 and 2 of an object array created on first use. Setters route through getFieldList,
 * so they work on a fresh instance. Getters index the array directly and need it built first.
 */
using System;
using System.Collections.Generic;

public class GS2CGetFriendBack : IRemoteStruct
{
	private object[] fieldList;

	public GS2CGetFriendBack (List<StFriend> friends, List<int> sex, List<string> cosDiyPicList)
	{
		this.friends = friends;
		this.sex = sex;
		this.cosDiyPicList = cosDiyPicList;
	}

	public GS2CGetFriendBack ()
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

	public List<StFriend> friends{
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
