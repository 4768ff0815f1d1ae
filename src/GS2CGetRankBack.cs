/*
 * Holds the rank list of StRank, a list of int named sex and a list of string named cosDiyList in
 * a three-slot object array.
 */
using System;
using System.Collections.Generic;

public class GS2CGetRankBack : IRemoteStruct
{
   object[] fieldList;

   public GS2CGetRankBack(List<StRank> rank, List<int> sex, List<string> cosDiyList)
	{
			this.rank = rank;
			this.sex = sex;
			this.cosDiyList = cosDiyList;
	}

   public GS2CGetRankBack()
	{
	}

	public void InitializeStruct()
	{
		fieldList = new object[3];
		fieldList[0] = new List<StRank> ();
		// These two lists start as the tags "Array.int" and "Array.string" rather than as empty
		// lists. Reading sex or cosDiyList before setting them therefore throws
		// InvalidCastException.
		fieldList[1] = "Array.int";
		fieldList[2] = "Array.string";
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
			// Only index 0 is served. The int and string lists at 1 and 2 get null, since int and
			// string cannot be IRemoteStruct.
			case 0:
				return new StRank();
			default:
				break;
		};
		return null;
	}

	public List<StRank> rank
	{
		set { getFieldList[0] = value; }
		get { return (List<StRank>)(fieldList[0]); }
	}

	public List<int> sex
	{
		set { getFieldList[1] = value; }
		get { return (List<int>)(fieldList[1]); }
	}

	public List<string> cosDiyList
	{
		set { getFieldList[2] = value; }
		get { return (List<string>)(fieldList[2]); }
	}

}
