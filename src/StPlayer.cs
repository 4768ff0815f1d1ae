/*
 * Describes a player as nine positional fields kept in one object array: a long roleId, five
 * strings, two ints and a List<int> ballId. The first setter creates the array through
 * getFieldList and seeds it with type names. Each setter then swaps in its value, while the
 * getters cast the slot back without creating the array.
 */
using System.Collections.Generic;

public class StPlayer : IRemoteStruct
{
	private object[] fieldList;

	public StPlayer(long roleId, string nickname, List<int> ballId, string teamId, string country, string addr, string teamName, int equipId, int picId)
	{
		this.roleId = roleId;
		this.nickname = nickname;
		this.ballId = ballId;
		this.teamId = teamId;
		this.country = country;
		this.addr = addr;
		this.teamName = teamName;
		this.equipId = equipId;
		this.picId = picId;
	}

	public StPlayer()
	{
	}

	public void InitializeStruct()
	{
		fieldList = new object[9];
		fieldList[0] = "long";
		fieldList[1] = "string";
		// Slot 2 is the only list field; its placeholder is the string "Array.int", while the
		// property stores and returns a List<int>.
		fieldList[2] = "Array.int";
		fieldList[3] = "string";
		fieldList[4] = "string";
		fieldList[5] = "string";
		fieldList[6] = "string";
		fieldList[7] = "int";
		fieldList[8] = "int";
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

	/// <summary>
	/// Returns null for every index, including the int list at slot 2.
	/// </summary>
	public IRemoteStruct CreateListValueST(int propIdx)
	{
		return null;
	}

	public long roleId
	{
		get
		{
			return (long)fieldList[0];
		}
		set
		{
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

	public List<int> ballId
	{
		get
		{
			return (List<int>)fieldList[2];
		}
		set
		{
			// Stores the list reference itself, so later changes to the caller's list show through
			// ballId.
			getFieldList[2] = value;
		}
	}

	public string teamId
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

	public string country
	{
		get
		{
			return (string)fieldList[4];
		}
		set
		{
			getFieldList[4] = value;
		}
	}

	public string addr
	{
		get
		{
			return (string)fieldList[5];
		}
		set
		{
			getFieldList[5] = value;
		}
	}

	public string teamName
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

	public int equipId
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

	public int picId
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
}
