/*
 * Holds a list of StChat in slot 0 and a list of strings in slot 1 of a lazily created array.
 * InitializeStruct puts an empty list in slot 0 and the tag "Array.string" in slot 1.
 * CreateListValueST returns a new StChat only for index 0 and null otherwise.
 */
using System.Collections.Generic;

public class GS2CSendSmallRadioInfo:IRemoteStruct
{
	private object[] fieldList;
	/// <summary>
	/// The first assignment triggers InitializeStruct. The second overwrites the tag in slot 1 with
	/// the given list.
	/// </summary>
	public GS2CSendSmallRadioInfo(List<StChat> radioInfo ,List<string> cosDiyPicList)
	{
		this.radioInfo = radioInfo;
		this.cosDiyPicList = cosDiyPicList;
	}
	public GS2CSendSmallRadioInfo(){}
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
