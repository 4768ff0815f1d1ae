/// <summary>
/// Message 2301 carries no fields: getFieldList lazily creates an empty array on first read, and
/// CreateListValueST returns null for every index because its switch has only a default case.
/// </summary>
public class C2GSGetNewPicListAsk : IRemoteSender, IRemoteStruct
{

	private object[] fieldList;
	private int _msgId = 2301;

	public int msgId 
	{
		get {return _msgId;}
	}

	public void InitializeStruct()
	{
		fieldList = new object[0];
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

	public IRemoteStruct CreateListValueST(int propIdx)
	{
		switch (propIdx)
        {
        default:
            break;
        }
		return null;
	}
}
