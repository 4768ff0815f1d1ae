/// <summary>
/// Carries no fields. getFieldList creates a zero-length array on first read, and CreateListValueST
/// returns null for any index it is given.
/// </summary>
public class GS2CSetViceleaderBack:IRemoteStruct
{
	private object[] fieldList;
	public GS2CSetViceleaderBack(){}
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
