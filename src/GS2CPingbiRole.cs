/// <summary>
/// Carries no fields. getFieldList builds an empty array on first use, and CreateListValueST
/// returns null for every index.
/// </summary>
public class GS2CPingbiRole:IRemoteStruct
{
	private object[] fieldList;
	public GS2CPingbiRole(){}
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
