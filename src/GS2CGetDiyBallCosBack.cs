
/// <summary>
/// Holds an int appId and two strings, sign and diyBallId, in slots 0 to 2 of an object array that
/// getFieldList creates on first access. InitializeStruct marks each slot with a type name, and the
/// constructor with arguments replaces all three through the setters.
/// </summary>
public class GS2CGetDiyBallCosBack : IRemoteStruct
{
	private object[] fieldList;

	public GS2CGetDiyBallCosBack (int appId, string sign, string diyBallId)
	{
		this.appId = appId;
		this.sign = sign;
		this.diyBallId = diyBallId;
	}

	public GS2CGetDiyBallCosBack ()
	{
	}

	public void InitializeStruct(){
		fieldList = new object[3];
		fieldList[0] = "int";
		fieldList[1] = "string";
		fieldList[2] = "string";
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
	/// With no list slots, every index falls to the default case and yields null.
	/// </summary>
	public IRemoteStruct CreateListValueST (int propIdx)
	{
		switch (propIdx) {
		default:
			break;
		}
		return null;
	}

	public int appId{
		get{
			return (int)fieldList [0];
		}
		set{
			getFieldList[0] = value;
		}
	}
	public string sign{
		get{
			return (string)fieldList [1];
		}
		set{
			getFieldList[1] = value;
		}
	}
	public string diyBallId{
		get{
			return (string)fieldList [2];
		}
		set{
			getFieldList[2] = value;
		}
	}
	
}
