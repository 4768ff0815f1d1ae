
/// <summary>
/// Stores four ints and one string, lvState, rankState, type, lv and duanwei, in slots 0 to 4 of an
/// object array that getFieldList creates on first use. InitializeStruct fills each slot with its
/// type name, and the setters swap those names for real values. Each getter works only once its
/// matching value has been set.
/// </summary>
public class GS2CGetCreatTeamInfoBack : IRemoteStruct
{
	private object[] fieldList;

	public GS2CGetCreatTeamInfoBack (int lvState, int rankState, int type, int lv, string duanwei)
	{
		this.lvState = lvState;
		this.rankState = rankState;
		this.type = type;
		this.lv = lv;
		this.duanwei = duanwei;
	}

	public GS2CGetCreatTeamInfoBack ()
	{
	}

	public void InitializeStruct(){
		fieldList = new object[5];
		fieldList[0] = "int";
		fieldList[1] = "int";
		fieldList[2] = "int";
		fieldList[3] = "int";
		fieldList[4] = "string";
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
	/// No slot holds a list of structures, so every index gives null.
	/// </summary>
	public IRemoteStruct CreateListValueST (int propIdx)
	{
		switch (propIdx) {
		default:
			break;
		}
		return null;
	}

	public int lvState{
		get{
			return (int)fieldList [0];
		}
		set{
			getFieldList[0] = value;
		}
	}
	public int rankState{
		get{
			return (int)fieldList [1];
		}
		set{
			getFieldList[1] = value;
		}
	}
	public int type{
		get{
			return (int)fieldList [2];
		}
		set{
			getFieldList[2] = value;
		}
	}
	public int lv{
		get{
			return (int)fieldList [3];
		}
		set{
			getFieldList[3] = value;
		}
	}
	public string duanwei{
		get{
			return (string)fieldList [4];
		}
		set{
			getFieldList[4] = value;
		}
	}
	
}
