/*
 * Holds four values in slots 0 to 3 of an array that getFieldList creates on first use: a list of
 * StFriend, an int, a list of ints and a list of strings. Setters write through getFieldList, and
 * getters cast each slot to its declared type. CreateListValueST returns a new StFriend for index
 * 0 and null for any other index.
 */
using System.Collections.Generic;

public class GS2CSelectRoleBack:IRemoteStruct
{
	private object[] fieldList;
	public GS2CSelectRoleBack(List<StFriend> roleList ,int count ,List<int> sex ,List<string> cosDiyPicList)
	{
		this.roleList = roleList;
		this.count = count;
		this.sex = sex;
		this.cosDiyPicList = cosDiyPicList;
	}
	public GS2CSelectRoleBack(){}
	public void InitializeStruct()
	{
		fieldList = new object[4];
		// Only slot 0 is seeded with a real empty list. Slots 2 and 3 get the tags "Array.int" and
		// "Array.string", even though their properties are lists, and CreateListValueST gives them
		// no element factory.
		fieldList[0] = new List<StFriend>();
		fieldList[1]= "int";
		fieldList[2]= "Array.int";
		fieldList[3]= "Array.string";
	}

	public object[] getFieldList
	{
		get
		{
			if (fieldList == null)
			{
				InitializeStruct();
			}
			return fieldList;
		}
	}

	public IRemoteStruct CreateListValueST(int propIdx){
		int checkoutIdx=propIdx;
		if(checkoutIdx==0)
		{
			return new StFriend();
		}
		return null;
	}

	public List<StFriend> roleList
	{
		get
		{
			return (List<StFriend>)fieldList[0];
		}

		set
		{
			getFieldList[0] = value;
		}
	}
	public int count
	{
		get
		{
			return (int)fieldList[1];
		}

		set
		{
			getFieldList[1] = value;
		}
	}
	public List<int> sex
	{
		get
		{
			return (List<int>)fieldList[2];
		}

		set
		{
			getFieldList[2] = value;
		}
	}
	public List<string> cosDiyPicList
	{
		get
		{
			return (List<string>)fieldList[3];
		}

		set
		{
			getFieldList[3] = value;
		}
	}
}
