/// <summary>
/// Carries no fields. getFieldList lazily creates a zero-length array, and CreateListValueST
/// returns null for any index passed in.
/// </summary>
public class GS2CPlayerSpeakBack:IRemoteStruct
{
	private object[] fieldList;
	public GS2CPlayerSpeakBack(){}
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
