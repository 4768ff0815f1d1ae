/// <summary>
/// Holds one int in slot 0 of an array created on first use through getFieldList. The slot keeps
/// the tag "int" until count is set.
/// </summary>
public class GS2CSendFeedbackBack:IRemoteStruct
{
	private object[] fieldList;
	public GS2CSendFeedbackBack(int count)
	{
		this.count = count;
	}
	public GS2CSendFeedbackBack(){}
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

	public int count
	{
		get
		{
			// The cast unboxes slot 0, so it needs the boxed int that the setter stores.
			return (int)fieldList[0];
		}

		set
		{
			getFieldList[0] = value;
		}
	}
}
