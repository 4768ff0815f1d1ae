/// <summary>
/// Holds one StRoleInfo in slot 0 of an array that getFieldList creates on first use.
/// InitializeStruct seeds the slot with a new StRoleInfo instance rather than a tag.
/// CreateListValueST returns null for every index because the field is a single struct, not a list.
/// </summary>
public class GS2CRefreshRoleInfoBack:IRemoteStruct
{
	private object[] fieldList;
	public GS2CRefreshRoleInfoBack(StRoleInfo roleInfo)
	{
		this.roleInfo = roleInfo;
	}
	public GS2CRefreshRoleInfoBack(){}
	public void InitializeStruct()
	{
		fieldList = new object[1];
		fieldList[0] = new StRoleInfo();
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

	public StRoleInfo roleInfo
	{
		get
		{
			return (StRoleInfo)fieldList[0];
		}

		set
		{
			getFieldList[0] = value;
		}
	}
}
