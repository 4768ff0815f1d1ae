
/// <summary>
/// Wraps one StItemInfo in slot 0 of an object array created on first use. InitializeStruct seeds
/// that slot with a new StItemInfo instead of a type name, and CreateListValueST returns null
/// because no slot is a list.
/// </summary>
public class GS2CGetHechengItemBack : IRemoteStruct
{
	private object[] fieldList;

	public GS2CGetHechengItemBack (StItemInfo item)
	{
		this.item = item;
	}

	public GS2CGetHechengItemBack ()
	{
	}

	public void InitializeStruct(){
		fieldList = new object[1];
		fieldList[0] = new StItemInfo();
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

	public StItemInfo item{
		get{
			return (StItemInfo)fieldList [0];
		}
		set{
			getFieldList[0] = value;
		}
	}
	
}
