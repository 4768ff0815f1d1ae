/// <summary>
/// Holds one string in slot 0 of an array that getFieldList creates on first use. CreateListValueST
/// returns null for every index.
/// </summary>
public class GS2CSendSystemNoticeInfoBack:IRemoteStruct
{
	private object[] fieldList;
	public GS2CSendSystemNoticeInfoBack(string systemNotice)
	{
		this.systemNotice = systemNotice;
	}
	public GS2CSendSystemNoticeInfoBack(){}
	public void InitializeStruct()
	{
		fieldList = new object[1];
		fieldList[0]= "string";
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

	public string systemNotice
	{
		get
		{
			// Slot 0 holds the tag "string" until systemNotice is set through the setter.
			return (string)fieldList[0];
		}

		set
		{
			getFieldList[0] = value;
		}
	}
}
