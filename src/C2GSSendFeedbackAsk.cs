/// <summary>
/// Carries one string, content, under message id 2601. getFieldList creates a one-slot array seeded
/// with "string" on its first call. The setter goes through getFieldList before writing, and the
/// getter casts fieldList[0]. CreateListValueST returns null for every index.
/// </summary>
public class C2GSSendFeedbackAsk : IRemoteSender, IRemoteStruct
{
	private object[] fieldList;
	private int _msgId = 2601;

	public C2GSSendFeedbackAsk(string content)
	{
		this.content = content;
	}
	public C2GSSendFeedbackAsk(){}
	#region IRemoteObject implementation

	public int msgId
	{
		get { return _msgId; }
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
			if (fieldList == null)
				InitializeStruct();
			return fieldList;
		}
	}

	public IRemoteStruct CreateListValueST(int propIdx)
	{
		switch (propIdx)
		{
		}
		return null;
	}

	#endregion

	public string content
	{
		get {return (string)fieldList[0];}
		set {getFieldList[0] = value;}
	}
}
