/// <summary>
/// Wraps one StOtherTeamInfo, teamInfo, in slot 0 of a lazily created object array.
/// </summary>
public class GS2CGetOtherRoleTeamInfoBack : IRemoteStruct
{
   object[] fieldList;

   public GS2CGetOtherRoleTeamInfoBack(StOtherTeamInfo teamInfo)
	{
			this.teamInfo = teamInfo;
	}

   public GS2CGetOtherRoleTeamInfoBack()
	{
	}

	public void InitializeStruct()
	{
		fieldList = new object[1];
		// Unlike scalar slots, this one starts as a real StOtherTeamInfo instance rather than a
		// type tag. Once the array exists, teamInfo reads back as an object even before it is set.
		fieldList[0] = new StOtherTeamInfo ();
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

	public StOtherTeamInfo teamInfo
	{
		set { getFieldList[0] = value; }
		get { return (StOtherTeamInfo)(fieldList[0]); }
	}

}
