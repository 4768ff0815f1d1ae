/*
 * Wraps one list of StProduction in slot 0 of an array that getFieldList creates on first use.
 * InitializeStruct puts an empty list there rather than a type-name string. CreateListValueST
 * returns a new StProduction for index 0 and null for any other index.
 */
using System.Collections.Generic;

public class GS2CProdutionListBack:IRemoteStruct
{
	private object[] fieldList;
	public GS2CProdutionListBack(List<StProduction> productions)
	{
		this.productions = productions;
	}
	public GS2CProdutionListBack(){}
	public void InitializeStruct()
	{
		fieldList = new object[1];
		fieldList[0] = new List<StProduction>();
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
		// Index 0 is the only list-of-struct slot, so it is the only index with an element
		// factory.
		if(checkoutIdx==0)
		{
			return new StProduction();
		}
		return null;
	}

	public List<StProduction> productions
	{
		get
		{
			return (List<StProduction>)fieldList[0];
		}

		set
		{
			getFieldList[0] = value;
		}
	}
}
