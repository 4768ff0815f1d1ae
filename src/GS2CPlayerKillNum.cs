/// <summary>
/// Holds one short in slot 0 of an array that getFieldList creates on first use, with the tag
/// "short" until killNum is set.
/// </summary>
public class GS2CPlayerKillNum:IRemoteStruct
{
	private object[] fieldList;
	public GS2CPlayerKillNum(short killNum)
	{
		this.killNum = killNum;
	}
	public GS2CPlayerKillNum(){}
	public void InitializeStruct()
	{
		fieldList = new object[1];
		fieldList[0]= "short";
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

	public short killNum
	{
		get
		{
			// Unboxing needs a boxed short in slot 0. The setter's short parameter ensures that,
			// so code writing into getFieldList directly must store a short, not an int.
			return (short)fieldList[0];
		}

		set
		{
			getFieldList[0] = value;
		}
	}
}
