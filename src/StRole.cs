/*
 * Represents a role as thirty-four positional fields in one object array, mixing long, int and
 * string values with two List<StItem> fields, headPicId at slot 3 and equips at slot 15.
 * InitializeStruct, reached through getFieldList on the first set, seeds the scalar slots with
 * type-name strings and the two list slots with empty lists. CreateListValueST matches those list
 * slots by returning a fresh StItem for index 3 or 15. Getters cast fieldList directly, so each
 * scalar slot must be set before it is read.
 */
using System.Collections.Generic;

public class StRole : IRemoteStruct
{
	private object[] fieldList;

	/// <summary>
	/// Runs thirty-four setters in slot order: the first allocates the array and the rest overwrite
	/// placeholders. The two list arguments replace the seeded empty lists, so a null list argument
	/// leaves that slot null.
	/// </summary>
	public StRole(long roleid, string nickname, int picId, List<StItem> headPicId, int lv, long exp, long coin, int rmb, int battleNum, int killMax, int topRank, int winCount, int maxWeight, int killNum, int currentEquipId, List<StItem> equips, int state, long teamId, int teamState, int groupState, int ipState, string teamName, int power, int inVHRoom, int shareCoinCount, int sex, int diyPicId, string cosDiyPicId, int jifen, int duanwei, int tailId, int fristflag, int teamExp, int teamCoin)
	{
		this.roleid = roleid;
		this.nickname = nickname;
		this.picId = picId;
		this.headPicId = headPicId;
		this.lv = lv;
		this.exp = exp;
		this.coin = coin;
		this.rmb = rmb;
		this.battleNum = battleNum;
		this.killMax = killMax;
		this.topRank = topRank;
		this.winCount = winCount;
		this.maxWeight = maxWeight;
		this.killNum = killNum;
		this.currentEquipId = currentEquipId;
		this.equips = equips;
		this.state = state;
		this.teamId = teamId;
		this.teamState = teamState;
		this.groupState = groupState;
		this.ipState = ipState;
		this.teamName = teamName;
		this.power = power;
		this.inVHRoom = inVHRoom;
		this.shareCoinCount = shareCoinCount;
		this.sex = sex;
		this.diyPicId = diyPicId;
		this.cosDiyPicId = cosDiyPicId;
		this.jifen = jifen;
		this.duanwei = duanwei;
		this.tailId = tailId;
		this.fristflag = fristflag;
		this.teamExp = teamExp;
		this.teamCoin = teamCoin;
	}

	public StRole()
	{
	}

	public void InitializeStruct()
	{
		fieldList = new object[34];
		fieldList[0] = "long";
		fieldList[1] = "string";
		fieldList[2] = "int";
		// List slots start as real empty lists rather than a type name, so headPicId and equips
		// return a usable list once fieldList exists, even if their setters never ran.
		fieldList[3] = new List<StItem>();
		fieldList[4] = "int";
		fieldList[5] = "long";
		fieldList[6] = "long";
		fieldList[7] = "int";
		fieldList[8] = "int";
		fieldList[9] = "int";
		fieldList[10] = "int";
		fieldList[11] = "int";
		fieldList[12] = "int";
		fieldList[13] = "int";
		fieldList[14] = "int";
		fieldList[15] = new List<StItem>();
		fieldList[16] = "int";
		// teamId is a long slot here, while the team name stays a string at slot 21.
		fieldList[17] = "long";
		fieldList[18] = "int";
		fieldList[19] = "int";
		fieldList[20] = "int";
		fieldList[21] = "string";
		fieldList[22] = "int";
		fieldList[23] = "int";
		fieldList[24] = "int";
		fieldList[25] = "int";
		fieldList[26] = "int";
		fieldList[27] = "string";
		fieldList[28] = "int";
		fieldList[29] = "int";
		fieldList[30] = "int";
		fieldList[31] = "int";
		fieldList[32] = "int";
		fieldList[33] = "int";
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

	public IRemoteStruct CreateListValueST(int propIdx)
	{
		// Indexes match the two List<StItem> slots seeded in InitializeStruct; another struct list
		// field would need its index added here or it gets null. For example, propIdx 15 yields a
		// new StItem and propIdx 14 yields null.
		switch (propIdx)
		{
		case 3:
			return new StItem();
		case 15:
			return new StItem();
		default:
			return null;
		}
	}

	public long roleid
	{
		get
		{
			return (long)fieldList[0];
		}
		set
		{
			// Going through getFieldList lets this setter work on a parameterless instance by
			// allocating the array first; the getter above has no such step.
			getFieldList[0] = value;
		}
	}

	public string nickname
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

	public int picId
	{
		get
		{
			return (int)fieldList[2];
		}
		set
		{
			getFieldList[2] = value;
		}
	}

	public List<StItem> headPicId
	{
		get
		{
			return (List<StItem>)fieldList[3];
		}
		set
		{
			// Stores the caller's list reference in place of the seeded empty list, so later
			// changes to that list are visible through headPicId.
			getFieldList[3] = value;
		}
	}

	public int lv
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

	public long exp
	{
		get
		{
			// exp and coin are long slots, so only boxed long values unbox here.
			return (long)fieldList[5];
		}
		set
		{
			getFieldList[5] = value;
		}
	}

	public long coin
	{
		get
		{
			return (long)fieldList[6];
		}
		set
		{
			getFieldList[6] = value;
		}
	}

	public int rmb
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

	public int battleNum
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

	public int killMax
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

	public int topRank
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

	public int winCount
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

	public int maxWeight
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

	public int killNum
	{
		get
		{
			return (int)fieldList[13];
		}
		set
		{
			getFieldList[13] = value;
		}
	}

	public int currentEquipId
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

	public List<StItem> equips
	{
		get
		{
			return (List<StItem>)fieldList[15];
		}
		set
		{
			// As with headPicId, the reference itself is stored, replacing the seeded list.
			getFieldList[15] = value;
		}
	}

	public int state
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

	public long teamId
	{
		get
		{
			return (long)fieldList[17];
		}
		set
		{
			getFieldList[17] = value;
		}
	}

	public int teamState
	{
		get
		{
			return (int)fieldList[18];
		}
		set
		{
			getFieldList[18] = value;
		}
	}

	public int groupState
	{
		get
		{
			return (int)fieldList[19];
		}
		set
		{
			getFieldList[19] = value;
		}
	}

	public int ipState
	{
		get
		{
			return (int)fieldList[20];
		}
		set
		{
			getFieldList[20] = value;
		}
	}

	public string teamName
	{
		get
		{
			return (string)fieldList[21];
		}
		set
		{
			getFieldList[21] = value;
		}
	}

	public int power
	{
		get
		{
			return (int)fieldList[22];
		}
		set
		{
			getFieldList[22] = value;
		}
	}

	public int inVHRoom
	{
		get
		{
			return (int)fieldList[23];
		}
		set
		{
			getFieldList[23] = value;
		}
	}

	public int shareCoinCount
	{
		get
		{
			return (int)fieldList[24];
		}
		set
		{
			getFieldList[24] = value;
		}
	}

	public int sex
	{
		get
		{
			return (int)fieldList[25];
		}
		set
		{
			getFieldList[25] = value;
		}
	}

	public int diyPicId
	{
		get
		{
			return (int)fieldList[26];
		}
		set
		{
			getFieldList[26] = value;
		}
	}

	public string cosDiyPicId
	{
		get
		{
			return (string)fieldList[27];
		}
		set
		{
			getFieldList[27] = value;
		}
	}

	public int jifen
	{
		get
		{
			return (int)fieldList[28];
		}
		set
		{
			getFieldList[28] = value;
		}
	}

	public int duanwei
	{
		get
		{
			return (int)fieldList[29];
		}
		set
		{
			getFieldList[29] = value;
		}
	}

	public int tailId
	{
		get
		{
			return (int)fieldList[30];
		}
		set
		{
			getFieldList[30] = value;
		}
	}

	public int fristflag
	{
		get
		{
			return (int)fieldList[31];
		}
		set
		{
			getFieldList[31] = value;
		}
	}

	public int teamExp
	{
		get
		{
			return (int)fieldList[32];
		}
		set
		{
			getFieldList[32] = value;
		}
	}

	public int teamCoin
	{
		get
		{
			return (int)fieldList[33];
		}
		set
		{
			// teamCoin is the last slot, index 33, matching the array length of 34 allocated in
			// InitializeStruct.
			getFieldList[33] = value;
		}
	}
}
