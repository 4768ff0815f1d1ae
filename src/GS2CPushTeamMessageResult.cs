/// <summary>
/// Holds a single int in slot 0 of a lazily created array. The tag "int" stays there until result
/// is set, and CreateListValueST returns null for every index.
/// </summary>
public class GS2CPushTeamMessageResult:IRemoteStruct
{
	private object[] fieldList;
	public GS2CPushTeamMessageResult(int result)
	{
		this.result = result;
	}
	public GS2CPushTeamMessageResult(){}
	public void InitializeStruct()
	{
		fieldList = new object[1];
		fieldList[0]= "int";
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

	public int result
	{
		get
		{
			return (int)fieldList[0];
		}

		set
		{
			getFieldList[0] = value;
		}
	}
}
