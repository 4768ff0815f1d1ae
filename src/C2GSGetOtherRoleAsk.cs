/// <summary>
/// Builds message 10 with a single slot, roleId. The setter goes through getFieldList, which first
/// fills the slot with the type name "long". The getter casts fieldList[0] directly, so set roleId
/// before reading it.
/// </summary>
public class C2GSGetOtherRoleAsk : IRemoteSender, IRemoteStruct
{

    public C2GSGetOtherRoleAsk(long roleId) 
    {
        this.roleId = roleId;
    }

	public C2GSGetOtherRoleAsk() {
	}

	private object[] fieldList;
	private int _msgId = 10;

	public int msgId 
	{
		get {return _msgId;}
	}

	public void InitializeStruct()
	{
		fieldList = new object[1];
		fieldList[0] = "long";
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

	public long roleId {
		get { return (long) fieldList[0]; }
		set { getFieldList[0] = value;}
	}

}
