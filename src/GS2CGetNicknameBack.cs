/// <summary>
/// Wraps one string, nickname, in slot 0 of a lazily created object array.
/// </summary>
public class GS2CGetNicknameBack : IRemoteStruct
{
   object[] fieldList;

   public GS2CGetNicknameBack(string nickname)
	{
			this.nickname = nickname;
	}

   public GS2CGetNicknameBack()
	{
	}

	public void InitializeStruct()
	{
		fieldList = new object[1];
		fieldList[0] = "string";
	}

	public object[] getFieldList
	{
		get
		{
			if( fieldList==null) InitializeStruct();
			return fieldList;
		}
	}

	public IRemoteStruct CreateListValueST(int propIdx)
	{
		int dwValue = propIdx;
		switch(dwValue)
		{
			default:
				break;
		};
		return null;
	}

	public string nickname
	{
		set { getFieldList[0] = value; }
		// Before any value is set, the slot holds the placeholder text "string". This cast returns
		// that text as if it were the nickname.
		get { return (string)(fieldList[0]); }
	}

}
