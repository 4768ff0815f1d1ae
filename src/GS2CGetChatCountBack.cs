
/// <summary>
/// Wraps a single int count in slot 0 of an object array built on first use. InitializeStruct first
/// puts the type name "int" there, and the setter replaces it with the boxed value.
/// </summary>
public class GS2CGetChatCountBack : IRemoteStruct
{
	private object[] fieldList;

	public GS2CGetChatCountBack (int count)
	{
		this.count = count;
	}

	public GS2CGetChatCountBack ()
	{
	}

	public void InitializeStruct(){
		fieldList = new object[1];
		fieldList[0] = "int";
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

	public int count{
		get{
			// Unboxing fails while the slot still holds the "int" type name, so a value must be
			// set first.
			return (int)fieldList [0];
		}
		set{
			getFieldList[0] = value;
		}
	}
	
}
