/// <summary>
/// Holds a string and a long in slots 0 and 1 of an array that getFieldList creates on first use,
/// with type-name tags until set.
/// </summary>
public class GS2CSendGuanzhuInfo:IRemoteStruct
{
	private object[] fieldList;
	/// <summary>
	/// Setting nickname creates the array. roleId then replaces the "long" tag in slot 1 without
	/// reinitializing.
	/// </summary>
	public GS2CSendGuanzhuInfo(string nickname ,long roleId)
	{
		this.nickname = nickname;
		this.roleId = roleId;
	}
	public GS2CSendGuanzhuInfo(){}
	public void InitializeStruct()
	{
		fieldList = new object[2];
		fieldList[0]= "string";
		fieldList[1]= "long";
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

	public string nickname
	{
		get
		{
			return (string)fieldList[0];
		}

		set
		{
			getFieldList[0] = value;
		}
	}
	public long roleId
	{
		get
		{
			return (long)fieldList[1];
		}

		set
		{
			getFieldList[1] = value;
		}
	}
}
