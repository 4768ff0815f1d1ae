/// <summary>
/// Holds one int in slot 0 of an array that getFieldList creates on first use. The slot keeps the
/// tag "int" until state is set.
/// </summary>
public class GS2CSetGuideApplyStateBack:IRemoteStruct
{
	private object[] fieldList;
	public GS2CSetGuideApplyStateBack(int state)
	{
		this.state = state;
	}
	public GS2CSetGuideApplyStateBack(){}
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

	public int state
	{
		get
		{
			// The cast unboxes slot 0, so it succeeds once the setter has stored an int.
			return (int)fieldList[0];
		}

		set
		{
			getFieldList[0] = value;
		}
	}
}
