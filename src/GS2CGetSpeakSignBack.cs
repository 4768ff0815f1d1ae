/// <summary>
/// Holds two strings, sign and fileId, in slots 0 and 1 of a lazily created object array.
/// </summary>
public class GS2CGetSpeakSignBack : IRemoteStruct
{
   object[] fieldList;

   /// <summary>
   /// Assigning sign first creates the array through getFieldList; fileId then overwrites the
   /// second tag.
   /// </summary>
   public GS2CGetSpeakSignBack(string sign, string fileId)
	{
			this.sign = sign;
			this.fileId = fileId;
	}

   public GS2CGetSpeakSignBack()
	{
	}

	public void InitializeStruct()
	{
		fieldList = new object[2];
		fieldList[0] = "string";
		fieldList[1] = "string";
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

	public string sign
	{
		set { getFieldList[0] = value; }
		get { return (string)(fieldList[0]); }
	}

	public string fileId
	{
		set { getFieldList[1] = value; }
		get { return (string)(fieldList[1]); }
	}

}
