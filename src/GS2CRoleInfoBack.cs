/// <summary>
/// Holds eight values in slots 0 to 7: an StRole, then int and string values in the order of the
/// properties below. InitializeStruct runs through getFieldList on first use; it puts a new StRole
/// in slot 0 and type-name strings in the other seven slots. Each setter writes through
/// getFieldList, and each getter casts its slot directly.
/// </summary>
public class GS2CRoleInfoBack:IRemoteStruct
{
	private object[] fieldList;
	/// <summary>
	/// Assigning role first creates the array, so the argument replaces the default StRole at once.
	/// The other seven assignments then overwrite the tags in slots 1 to 7, in order.
	/// </summary>
	public GS2CRoleInfoBack(StRole role ,int appId ,string bucketName ,int sporeId ,int Flower ,int radio ,int pingbiState ,int voiceFlag)
	{
		this.role = role;
		this.appId = appId;
		this.bucketName = bucketName;
		this.sporeId = sporeId;
		this.Flower = Flower;
		this.radio = radio;
		this.pingbiState = pingbiState;
		this.voiceFlag = voiceFlag;
	}
	public GS2CRoleInfoBack(){}
	public void InitializeStruct()
	{
		fieldList = new object[8];
		fieldList[0] = new StRole();
		fieldList[1]= "int";
		fieldList[2]= "string";
		fieldList[3]= "int";
		fieldList[4]= "int";
		fieldList[5]= "int";
		fieldList[6]= "int";
		fieldList[7]= "int";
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
		// None of the eight slots is a list of structs, so this returns null for every index.
		return null;
	}

	public StRole role
	{
		get
		{
			return (StRole)fieldList[0];
		}

		set
		{
			getFieldList[0] = value;
		}
	}
	public int appId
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
	public string bucketName
	{
		get
		{
			return (string)fieldList[2];
		}

		set
		{
			getFieldList[2] = value;
		}
	}
	public int sporeId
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
	public int Flower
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
	public int radio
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
	public int pingbiState
	{
		get
		{
			return (int)fieldList[6];
		}

		set
		{
			getFieldList[6] = value;
		}
	}
	public int voiceFlag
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
}
