/// <summary>
/// Builds message 827 with one long slot, roleId. Setting it goes through getFieldList, which
/// creates the array with the placeholder "long" when it is null. Getting it casts fieldList[0]
/// directly, so set roleId before any read.
/// </summary>
public class C2GSGetOtherRoleTeamInfoAsk : IRemoteSender, IRemoteStruct
{

    public C2GSGetOtherRoleTeamInfoAsk(long roleId) 
    {
        this.roleId = roleId;
    }

	public C2GSGetOtherRoleTeamInfoAsk() {
	}

	private object[] fieldList;
	private int _msgId = 827;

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
