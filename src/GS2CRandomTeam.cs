/// <summary>
/// Holds one long in slot 0 of an array that getFieldList creates on first use. Until roleId is
/// set, the slot holds the tag "long".
/// </summary>
public class GS2CRandomTeam:IRemoteStruct
{
	private object[] fieldList;
	public GS2CRandomTeam(long roleId)
	{
		this.roleId = roleId;
	}
	public GS2CRandomTeam(){}
	public void InitializeStruct()
	{
		fieldList = new object[1];
		fieldList[0]= "long";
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
}
