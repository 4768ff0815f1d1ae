/*
 * Holds a list of StChat in slot 0 and a list of strings in slot 1 of an array that getFieldList
 * creates on first use. InitializeStruct seeds slot 0 with an empty list and slot 1 with the tag
 * "Array.string". CreateListValueST returns a new StChat for index 0 and null for any other index.
 */
using System.Collections.Generic;

public class GS2CSendSystemRadioInfo:IRemoteStruct
{
	private object[] fieldList;
	/// <summary>
	/// Setting radioInfo creates both slots first. cosDiyPicList then overwrites slot 1.
	/// </summary>
	public GS2CSendSystemRadioInfo(List<StChat> radioInfo ,List<string> cosDiyPicList)
	{
		this.radioInfo = radioInfo;
		this.cosDiyPicList = cosDiyPicList;
	}
	public GS2CSendSystemRadioInfo(){}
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
