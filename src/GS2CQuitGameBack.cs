/// <summary>
/// Carries no fields. getFieldList creates a zero-length array on demand, and CreateListValueST
/// returns null for every index.
/// </summary>
public class GS2CQuitGameBack:IRemoteStruct
{
	private object[] fieldList;
	public GS2CQuitGameBack(){}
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
