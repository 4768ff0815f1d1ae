/*
 * Wraps cosPicList, a list of strings, in slot 0 of a lazily created object array.
 */
using System;
using System.Collections.Generic;

public class GS2CGetReplacePhotoWallBack : IRemoteStruct
{
   object[] fieldList;

   public GS2CGetReplacePhotoWallBack(List<string> cosPicList)
	{
			this.cosPicList = cosPicList;
	}

   public GS2CGetReplacePhotoWallBack()
	{
	}

	public void InitializeStruct()
	{
		fieldList = new object[1];
		// The slot starts as the tag "Array.string", not an empty list, so cosPicList must be
		// assigned before it is read or the cast throws. CreateListValueST returns null for this
		// slot.
		fieldList[0] = "Array.string";
	}

	public object[] getFieldList
	{
		get
		{
			if( fieldList==null) InitializeStruct();
			return fieldList;
		}
	}

	public IRemoteStruct CreateListValueST(int propIdx)
	{
		int dwValue = propIdx;
		switch(dwValue)
		{
			default:
				break;
		};
		return null;
	}

	public List<string> cosPicList
	{
		set { getFieldList[0] = value; }
		get { return (List<string>)(fieldList[0]); }
	}

}
