
/// <summary>
/// Carries five int values, zuanshiCount, cailiaoShangxian, cailiaoValue, dailyDonateCount and
/// teamExpCount, in slots 0 to 4 of an object array. getFieldList creates the array on first use,
/// and InitializeStruct puts the type name "int" in every slot. Each setter boxes its value into
/// its slot and each getter unboxes it, so a getter read before its setter fails the cast.
/// </summary>
public class GS2CGetGuideDonateInfoBack : IRemoteStruct
{
	private object[] fieldList;

	public GS2CGetGuideDonateInfoBack (int zuanshiCount, int cailiaoShangxian, int cailiaoValue, int dailyDonateCount, int teamExpCount)
	{
		this.zuanshiCount = zuanshiCount;
		this.cailiaoShangxian = cailiaoShangxian;
		this.cailiaoValue = cailiaoValue;
		this.dailyDonateCount = dailyDonateCount;
		this.teamExpCount = teamExpCount;
	}

	public GS2CGetGuideDonateInfoBack ()
	{
	}

	public void InitializeStruct(){
		fieldList = new object[5];
		fieldList[0] = "int";
		fieldList[1] = "int";
		fieldList[2] = "int";
		fieldList[3] = "int";
		fieldList[4] = "int";
	}
	public object[] getFieldList {
		get {	
			if(fieldList == null){
				InitializeStruct();
			}
			return fieldList;
		}
	}
	
	/// <summary>
	/// There are no list fields, so any index returns null.
	/// </summary>
	public IRemoteStruct CreateListValueST (int propIdx)
	{
		switch (propIdx) {
		default:
			break;
		}
		return null;
	}

	public int zuanshiCount{
		get{
			return (int)fieldList [0];
		}
		set{
			getFieldList[0] = value;
		}
	}
	public int cailiaoShangxian{
		get{
			return (int)fieldList [1];
		}
		set{
			getFieldList[1] = value;
		}
	}
	public int cailiaoValue{
		get{
			return (int)fieldList [2];
		}
		set{
			getFieldList[2] = value;
		}
	}
	public int dailyDonateCount{
		get{
			return (int)fieldList [3];
		}
		set{
			getFieldList[3] = value;
		}
	}
	public int teamExpCount{
		get{
			return (int)fieldList [4];
		}
		set{
			getFieldList[4] = value;
		}
	}
	
}
