/// <summary>
/// Holds four strings, dailyShare, sumShare, invitation and myUri, in slots 0 to 3 of a lazily
/// created object array.
/// </summary>
public class GS2CGetShareBack : IRemoteStruct
{
   object[] fieldList;

   /// <summary>
   /// Each assignment runs a setter, and the first one creates the array, so all four tags are
   /// overwritten. Null arguments are stored as null.
   /// </summary>
   public GS2CGetShareBack(string dailyShare, string sumShare, string invitation, string myUri)
	{
			this.dailyShare = dailyShare;
			this.sumShare = sumShare;
			this.invitation = invitation;
			this.myUri = myUri;
	}

   public GS2CGetShareBack()
	{
	}

	public void InitializeStruct()
	{
		fieldList = new object[4];
		fieldList[0] = "string";
		fieldList[1] = "string";
		fieldList[2] = "string";
		fieldList[3] = "string";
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

	public string dailyShare
	{
		set { getFieldList[0] = value; }
		// If dailyShare was never set but the array exists, this returns the tag text "string".
		// That text cannot be told apart from a real value with the same text.
		get { return (string)(fieldList[0]); }
	}

	public string sumShare
	{
		set { getFieldList[1] = value; }
		get { return (string)(fieldList[1]); }
	}

	public string invitation
	{
		set { getFieldList[2] = value; }
		get { return (string)(fieldList[2]); }
	}

	public string myUri
	{
		set { getFieldList[3] = value; }
		get { return (string)(fieldList[3]); }
	}

}
