/// <summary>
/// Holds one int in slot 0 of an array that getFieldList creates on first use. The tag "int" stays
/// in that slot until coin is set.
/// </summary>
public class GS2CPushPlayerSpeakCoin:IRemoteStruct
{
	private object[] fieldList;
	public GS2CPushPlayerSpeakCoin(int coin)
	{
		this.coin = coin;
	}
	public GS2CPushPlayerSpeakCoin(){}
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

	public int coin
	{
		get
		{
			// The cast unboxes slot 0, so it succeeds only once the setter has stored an int
			// there.
			return (int)fieldList[0];
		}

		set
		{
			getFieldList[0] = value;
		}
	}
}
