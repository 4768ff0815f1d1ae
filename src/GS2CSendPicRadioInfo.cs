/*
 * Holds a list of StChat in slot 0 and a list of strings in slot 1 of an array that getFieldList
 * creates on first use. InitializeStruct seeds slot 0 with an empty list but puts the tag
 * "Array.string" in slot 1. CreateListValueST returns a new StChat for index 0 and null for index
 * 1 or any other index.
 */
using System.Collections.Generic;

public class GS2CSendPicRadioInfo:IRemoteStruct
{
	private object[] fieldList;
	/// <summary>
	/// Assigning radioInfo creates both slots. cosDiyPicList then replaces the tag in slot 1.
	/// </summary>
	public GS2CSendPicRadioInfo(List<StChat> radioInfo ,List<string> cosDiyPicList)
	{
		this.radioInfo = radioInfo;
		this.cosDiyPicList = cosDiyPicList;
	}
	public GS2CSendPicRadioInfo(){}
	public void InitializeStruct()
	{
		fieldList = new object[2];
		fieldList[0] = new List<StChat>();
		fieldList[1]= "Array.string";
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
			return new StChat();
		}
		return null;
	}

	public List<StChat> radioInfo
	{
		get
		{
			return (List<StChat>)fieldList[0];
		}

		set
		{
			getFieldList[0] = value;
		}
	}
	public List<string> cosDiyPicList
	{
		get
		{
			return (List<string>)fieldList[1];
		}

		set
		{
			getFieldList[1] = value;
		}
	}
}
