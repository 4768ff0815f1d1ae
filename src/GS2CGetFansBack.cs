/*
 * Packs fans, a list of StFriend, with the int list sex and the string list cosDiyPicList into
 * slots 0 to 2 of an object array created on first use. The three-argument constructor fills every
 * slot through the setters, and the first of those calls builds the array.
 */
using System;
using System.Collections.Generic;

public class GS2CGetFansBack : IRemoteStruct
{
	private object[] fieldList;

	public GS2CGetFansBack (List<StFriend> fans, List<int> sex, List<string> cosDiyPicList)
	{
		this.fans = fans;
		this.sex = sex;
		this.cosDiyPicList = cosDiyPicList;
	}

	public GS2CGetFansBack ()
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

	public List<StFriend> fans{
		get{
			return (List<StFriend>)fieldList [0];
		}
		set{
			getFieldList[0] = value;
		}
	}
	public List<int> sex{
		get{
			// The cast throws while slot 1 still holds the "Array.int" type name instead of a
			// list.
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
