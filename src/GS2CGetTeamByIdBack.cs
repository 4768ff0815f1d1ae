/*
 * Wraps the teamInfo list of StTeam in slot 0 of a lazily created object array. CreateListValueST
 * creates StTeam elements for that slot.
 */
using System.Collections.Generic;

public class GS2CGetTeamByIdBack : IRemoteStruct
{
   object[] fieldList;

   public GS2CGetTeamByIdBack(List<StTeam> teamInfo)
	{
			this.teamInfo = teamInfo;
	}

   public GS2CGetTeamByIdBack()
	{
	}

	public void InitializeStruct()
	{
		fieldList = new object[1];
		fieldList[0] = new List<StTeam> ();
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
			// Only index 0, the teamInfo slot, gets a new StTeam; any other index returns null.
			case 0:
				return new StTeam();
			default:
				break;
		};
		return null;
	}

	public List<StTeam> teamInfo
	{
		set { getFieldList[0] = value; }
		get { return (List<StTeam>)(fieldList[0]); }
	}

}
