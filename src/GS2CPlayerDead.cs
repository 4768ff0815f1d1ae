/// <summary>
/// Holds six values in slots 0 to 5 of one object array, in the order of the properties below.
/// getFieldList creates the array on first use by calling InitializeStruct, which first puts a
/// type-name string in each slot. Each setter writes through getFieldList, so the array exists
/// before the write. Each getter reads the array directly and casts to its declared type, so a slot
/// yields a value only after its setter has run. CreateListValueST returns null for every index.
/// </summary>
public class GS2CPlayerDead:IRemoteStruct
{
	private object[] fieldList;
	/// <summary>
	/// The first assignment creates the array and its six tags once; each later assignment
	/// overwrites one tag, so after rebornCount all six slots hold values.
	/// </summary>
	public GS2CPlayerDead(int eatPlayerNum ,int maxWeight ,int exp ,int coin ,string killname ,int rebornCount)
	{
		this.eatPlayerNum = eatPlayerNum;
		this.maxWeight = maxWeight;
		this.exp = exp;
		this.coin = coin;
		this.killname = killname;
		this.rebornCount = rebornCount;
	}
	public GS2CPlayerDead(){}
	public void InitializeStruct()
	{
		fieldList = new object[6];
		fieldList[0]= "int";
		fieldList[1]= "int";
		fieldList[2]= "int";
		fieldList[3]= "int";
		fieldList[4]= "string";
		fieldList[5]= "int";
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
		return null;
	}

	public int eatPlayerNum
	{
		get
		{
			return (int)fieldList[0];
		}

		set
		{
			getFieldList[0] = value;
		}
	}
	public int maxWeight
	{
		get
		{
			return (int)fieldList[1];
		}

		set
		{
			getFieldList[1] = value;
		}
	}
	public int exp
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
	public int coin
	{
		get
		{
			return (int)fieldList[3];
		}

		set
		{
			getFieldList[3] = value;
		}
	}
	public string killname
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
	public int rebornCount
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
}
