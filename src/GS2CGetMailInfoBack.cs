
/// <summary>
/// Holds one StMailInfo in slot 0 of an object array created on first use and seeded with a new
/// StMailInfo. CreateListValueST returns null for every index, since there is no list field.
/// </summary>
public class GS2CGetMailInfoBack : IRemoteStruct
{
	private object[] fieldList;

	public GS2CGetMailInfoBack (StMailInfo mailInfo)
	{
		this.mailInfo = mailInfo;
	}

	public GS2CGetMailInfoBack ()
	{
	}

	public void InitializeStruct(){
		fieldList = new object[1];
		fieldList[0] = new StMailInfo();
	}
	public object[] getFieldList {
		get {	
			if(fieldList == null){
				InitializeStruct();
			}
			return fieldList;
		}
	}
	
	public IRemoteStruct CreateListValueST (int propIdx)
	{
		switch (propIdx) {
		default:
			break;
		}
		return null;
	}

	public StMailInfo mailInfo{
		get{
			return (StMailInfo)fieldList [0];
		}
		set{
			getFieldList[0] = value;
		}
	}
	
}
