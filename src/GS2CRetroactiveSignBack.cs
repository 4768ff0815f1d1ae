/// <summary>
/// Holds two ints in slots 0 and 1 of an array that getFieldList creates on first use, tagged "int"
/// until set.
/// </summary>
public class GS2CRetroactiveSignBack:IRemoteStruct
{
	private object[] fieldList;
	/// <summary>
	/// Setting price creates the two-slot array and fills slot 0. Setting day then overwrites slot
	/// 1 without reinitializing.
	/// </summary>
	public GS2CRetroactiveSignBack(int price ,int day)
	{
		this.price = price;
		this.day = day;
	}
	public GS2CRetroactiveSignBack(){}
	public void InitializeStruct()
	{
		fieldList = new object[2];
		fieldList[0]= "int";
		fieldList[1]= "int";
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

	public int price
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
	public int day
	{
		get
		{
			return (int)fieldList[1];
		}

		set
		{
			getFieldList[1] = value;
		}
	}
}
