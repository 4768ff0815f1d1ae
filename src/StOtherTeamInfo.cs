/// <summary>
/// Keeps seventeen team fields as boxed values in one object array indexed by position: a long
/// teamId and teamleader, names, picture ids, counts, rank, experience and notice text. The array
/// is made on first use through getFieldList, where InitializeStruct seeds each slot with "long",
/// "string" or "int". Setters write through getFieldList and so create the array. Getters read
/// fieldList directly and cast, so a slot must hold a value of its own type before it is read.
/// </summary>
public class StOtherTeamInfo : IRemoteStruct
{
	private object[] fieldList;

	/// <summary>
	/// Every assignment goes through a setter, so the first one allocates the array and the
	/// seventeen together replace every type-name placeholder; a null string argument is stored as
	/// null.
	/// </summary>
	public StOtherTeamInfo(long teamId, string teamname, long teamleader, string leaderName, int leadersex, int diyPicId, string cosDiyPicId, int leaderLv, int num, int maxNum, int monthRank, int exp, int expMax, string notice, int teamPic, string cosTeamPic, int teamLv)
	{
		this.teamId = teamId;
		this.teamname = teamname;
		this.teamleader = teamleader;
		this.leaderName = leaderName;
		this.leadersex = leadersex;
		this.diyPicId = diyPicId;
		this.cosDiyPicId = cosDiyPicId;
		this.leaderLv = leaderLv;
		this.num = num;
		this.maxNum = maxNum;
		this.monthRank = monthRank;
		this.exp = exp;
		this.expMax = expMax;
		this.notice = notice;
		this.teamPic = teamPic;
		this.cosTeamPic = cosTeamPic;
		this.teamLv = teamLv;
	}

	public StOtherTeamInfo()
	{
	}

	public void InitializeStruct()
	{
		// The order here must match the indexes the properties below use, for example teamId at 0
		// and teamLv at 16.
		fieldList = new object[17];
		fieldList[0] = "long";
		fieldList[1] = "string";
		fieldList[2] = "long";
		fieldList[3] = "string";
		fieldList[4] = "int";
		fieldList[5] = "int";
		fieldList[6] = "string";
		fieldList[7] = "int";
		fieldList[8] = "int";
		fieldList[9] = "int";
		fieldList[10] = "int";
		fieldList[11] = "int";
		fieldList[12] = "int";
		fieldList[13] = "string";
		fieldList[14] = "int";
		fieldList[15] = "string";
		fieldList[16] = "int";
	}

	public object[] getFieldList
	{
		get
		{
			// Creates the array only once; a second InitializeStruct call would put every slot
			// back to its type name and drop stored values.
			if (fieldList == null)
			{
				InitializeStruct();
			}
			return fieldList;
		}
	}

	public IRemoteStruct CreateListValueST(int propIdx)
	{
		return null;
	}

	public long teamId
	{
		get
		{
			// Reading requires the slot to be set first: before any setter runs fieldList is null,
			// and before this setter runs slot 0 holds the string "long", which the cast cannot
			// unbox.
			return (long)fieldList[0];
		}
		set
		{
			getFieldList[0] = value;
		}
	}

	public string teamname
	{
		get
		{
			return (string)fieldList[1];
		}
		set
		{
			getFieldList[1] = value;
		}
	}

	public long teamleader
	{
		get
		{
			return (long)fieldList[2];
		}
		set
		{
			getFieldList[2] = value;
		}
	}

	public string leaderName
	{
		get
		{
			return (string)fieldList[3];
		}
		set
		{
			getFieldList[3] = value;
		}
	}

	public int leadersex
	{
		get
		{
			return (int)fieldList[4];
		}
		set
		{
			getFieldList[4] = value;
		}
	}

	public int diyPicId
	{
		get
		{
			return (int)fieldList[5];
		}
		set
		{
			getFieldList[5] = value;
		}
	}

	public string cosDiyPicId
	{
		get
		{
			return (string)fieldList[6];
		}
		set
		{
			getFieldList[6] = value;
		}
	}

	public int leaderLv
	{
		get
		{
			return (int)fieldList[7];
		}
		set
		{
			getFieldList[7] = value;
		}
	}

	public int num
	{
		get
		{
			return (int)fieldList[8];
		}
		set
		{
			getFieldList[8] = value;
		}
	}

	public int maxNum
	{
		get
		{
			return (int)fieldList[9];
		}
		set
		{
			getFieldList[9] = value;
		}
	}

	public int monthRank
	{
		get
		{
			return (int)fieldList[10];
		}
		set
		{
			getFieldList[10] = value;
		}
	}

	public int exp
	{
		get
		{
			return (int)fieldList[11];
		}
		set
		{
			getFieldList[11] = value;
		}
	}

	public int expMax
	{
		get
		{
			return (int)fieldList[12];
		}
		set
		{
			getFieldList[12] = value;
		}
	}

	public string notice
	{
		get
		{
			return (string)fieldList[13];
		}
		set
		{
			getFieldList[13] = value;
		}
	}

	public int teamPic
	{
		get
		{
			return (int)fieldList[14];
		}
		set
		{
			getFieldList[14] = value;
		}
	}

	public string cosTeamPic
	{
		get
		{
			return (string)fieldList[15];
		}
		set
		{
			getFieldList[15] = value;
		}
	}

	public int teamLv
	{
		get
		{
			return (int)fieldList[16];
		}
		set
		{
			getFieldList[16] = value;
		}
	}
}
