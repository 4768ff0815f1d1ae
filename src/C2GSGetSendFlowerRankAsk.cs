/// <summary>
/// Builds message 1805 with a single int slot, rankType. Writes go through getFieldList, which
/// seeds the array with the type name "int" when it is null. Reads cast fieldList[0] directly, so
/// assign rankType before reading it.
/// </summary>
public class C2GSGetSendFlowerRankAsk : IRemoteSender, IRemoteStruct
{

    public C2GSGetSendFlowerRankAsk(int rankType) 
    {
        this.rankType = rankType;
    }

	public C2GSGetSendFlowerRankAsk() {
	}

	private object[] fieldList;
	private int _msgId = 1805;

	public int msgId 
	{
		get {return _msgId;}
	}

	public void InitializeStruct()
	{
		fieldList = new object[1];
		fieldList[0] = "int";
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

	public int rankType {
		get { return (int) fieldList[0]; }
		set { getFieldList[0] = value;}
	}

}
