/*
 * Wraps the spores list of StSporeInfo in slot 0 of a lazily created object array.
 * CreateListValueST supplies new StSporeInfo elements for it.
 */
using System.Collections.Generic;

public class GS2CGetSporePackageBack : IRemoteStruct
{
   object[] fieldList;

   public GS2CGetSporePackageBack(List<StSporeInfo> spores)
	{
			this.spores = spores;
	}

   public GS2CGetSporePackageBack()
	{
	}

	public void InitializeStruct()
	{
		fieldList = new object[1];
		// Starts as an empty List<StSporeInfo>, so spores reads back empty rather than null until
		// it is set.
		fieldList[0] = new List<StSporeInfo> ();
	}

	public object[] getFieldList
	{
		get
		{
			if( fieldList==null) InitializeStruct();
			return fieldList;
		}
	}

	public IRemoteStruct CreateListValueST(int propIdx)
	{
		int dwValue = propIdx;
		switch(dwValue)
		{
			case 0:
				return new StSporeInfo();
			default:
				break;
		};
		return null;
	}

	public List<StSporeInfo> spores
	{
		set { getFieldList[0] = value; }
		get { return (List<StSporeInfo>)(fieldList[0]); }
	}

}
