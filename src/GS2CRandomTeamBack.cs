/*
 * Wraps one list of StTeam in slot 0 of an array that getFieldList creates on first use.
 * InitializeStruct seeds that slot with an empty list. CreateListValueST returns a new StTeam for
 * index 0 and null for any other index.
 */
using System.Collections.Generic;

public class GS2CRandomTeamBack:IRemoteStruct
{
	private object[] fieldList;
	public GS2CRandomTeamBack(List<StTeam> teamInfo)
	{
		this.teamInfo = teamInfo;
	}
	public GS2CRandomTeamBack(){}
	public void InitializeStruct()
	{
		fieldList = new object[1];
		fieldList[0] = new List<StTeam>();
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
			return new StTeam();
		}
		return null;
	}

	public List<StTeam> teamInfo
	{
		get
		{
			// The cast expects a List of StTeam. Slot 0 holds one after InitializeStruct or after
			// the setter runs.
			return (List<StTeam>)fieldList[0];
		}

		set
		{
			getFieldList[0] = value;
		}
	}
}
