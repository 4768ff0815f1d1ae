/*
 * Carries three reply fields in an object array created on first use: a list of StChouren, an int
 * list and a string list. Slot 0 starts as an empty list. Until a setter runs, slots 1 and 2 hold
 * the type names "Array.int" and "Array.string" rather than lists. CreateListValueST builds
 * elements only for slot 0.
 */
using System;
using System.Collections.Generic;

public class GS2CGetChourenBack : IRemoteStruct
{
	private object[] fieldList;

	/// <summary>
	/// Each assignment goes through a setter, so the first one builds the array and the later ones
	/// overwrite its placeholder slots.
	/// </summary>
	public GS2CGetChourenBack (List<StChouren> Chouren, List<int> sex, List<string> cosDiyPicList)
	{
		this.Chouren = Chouren;
		this.sex = sex;
		this.cosDiyPicList = cosDiyPicList;
	}

	public GS2CGetChourenBack ()
	{
	}

	public void InitializeStruct(){
		fieldList = new object[3];
		fieldList [0] = new List<StChouren>();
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
			return new StChouren ();
		default:
			break;
		}
		return null;
	}

	public List<StChouren> Chouren{
		get{
			return (List<StChouren>)fieldList [0];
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
