/// <summary>
/// Holds enemyTeam, enemyWeight, ourTeam, ourWeight and a long, time, in slots 0 to 4 of a lazily
/// created object array.
/// </summary>
public class GS2CGetTeamBattleGroupBack : IRemoteStruct
{
   object[] fieldList;

   public GS2CGetTeamBattleGroupBack(string enemyTeam, int enemyWeight, string ourTeam, int ourWeight, long time)
	{
			this.enemyTeam = enemyTeam;
			this.enemyWeight = enemyWeight;
			this.ourTeam = ourTeam;
			this.ourWeight = ourWeight;
			this.time = time;
	}

   public GS2CGetTeamBattleGroupBack()
	{
	}

	public void InitializeStruct()
	{
		// Strings sit at 0 and 2, ints at 1 and 3, and a long at 4. Reading a slot that still
		// holds its tag returns the tag for the strings and throws for the numbers.
		fieldList = new object[5];
		fieldList[0] = "string";
		fieldList[1] = "int";
		fieldList[2] = "string";
		fieldList[3] = "int";
		fieldList[4] = "long";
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

	public string enemyTeam
	{
		set { getFieldList[0] = value; }
		get { return (string)(fieldList[0]); }
	}

	public int enemyWeight
	{
		set { getFieldList[1] = value; }
		get { return (int)(fieldList[1]); }
	}

	public string ourTeam
	{
		set { getFieldList[2] = value; }
		get { return (string)(fieldList[2]); }
	}

	public int ourWeight
	{
		set { getFieldList[3] = value; }
		get { return (int)(fieldList[3]); }
	}

	public long time
	{
		set { getFieldList[4] = value; }
		// time unboxes only as a long. The setter stores a boxed long, so a value set through it
		// reads back.
		get { return (long)(fieldList[4]); }
	}

}
