/// <summary>
/// Holds a string and an int in slots 0 and 1 of an array that getFieldList creates on first use,
/// tagged with their type names until set.
/// </summary>
public class GS2CSendCaptain:IRemoteStruct
{
	private object[] fieldList;
	/// <summary>
	/// Setting nickname first creates the array. state then overwrites the "int" tag in slot 1.
	/// </summary>
	public GS2CSendCaptain(string nickname ,int state)
	{
		this.nickname = nickname;
		this.state = state;
	}
	public GS2CSendCaptain(){}
	public void InitializeStruct()
	{
		fieldList = new object[2];
		fieldList[0]= "string";
		fieldList[1]= "int";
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
	public int state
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
}
