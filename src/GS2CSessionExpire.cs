/// <summary>
/// Carries no fields. getFieldList creates an empty array the first time it is read, and
/// CreateListValueST returns null for every index.
/// </summary>
public class GS2CSessionExpire:IRemoteStruct
{
	private object[] fieldList;
	public GS2CSessionExpire(){}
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
