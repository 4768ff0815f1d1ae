/// <summary>
/// Carries no fields. getFieldList creates a zero-length array on demand, and CreateListValueST
/// returns null for any index passed in.
/// </summary>
public class GS2CSendPrivateChatBack:IRemoteStruct
{
	private object[] fieldList;
	public GS2CSendPrivateChatBack(){}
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

	public IRemoteStruct CreateListValueST(int propIdx){
		int checkoutIdx=propIdx;
		return null;
	}
}
