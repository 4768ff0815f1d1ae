/// <summary>
/// Holds one string in slot 0 of an array that getFieldList creates on first use. Until seasonInfo
/// is set, the slot holds the tag "string".
/// </summary>
public class GS2CSendSeasonOverInfo:IRemoteStruct
{
	private object[] fieldList;
	public GS2CSendSeasonOverInfo(string seasonInfo)
	{
		this.seasonInfo = seasonInfo;
	}
	public GS2CSendSeasonOverInfo(){}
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

	public string seasonInfo
	{
		get
		{
			// This returns whatever string the setter stored in slot 0.
			return (string)fieldList[0];
		}

		set
		{
			getFieldList[0] = value;
		}
	}
}
