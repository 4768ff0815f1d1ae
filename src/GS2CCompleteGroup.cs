/*
 * Holds two lists in an object array that is built lazily: StGroupRoleInfo entries in slot 0 and
 * strings in slot 1. The setters build the array through getFieldList before storing, so the
 * constructor fills a fully built array.
 */
using System;
using System.Collections.Generic;

public class GS2CCompleteGroup : IRemoteStruct
{
    private object[] fieldList;

    public GS2CCompleteGroup(List<StGroupRoleInfo> roleIdList, List<string> cosDiyPicList
        )
    {
        this.roleIdList = roleIdList;
		this.cosDiyPicList = cosDiyPicList;
    }

    //for C# serialize
    public GS2CCompleteGroup()
    {
    }

    public void InitializeStruct()
    {
        // Slot 0 begins as an empty typed list and slot 1 as the placeholder string
        // "Array.string".
        fieldList = new object[]
        {
            new List<StGroupRoleInfo>(),
			"Array.string",
        };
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
    public IRemoteStruct CreateListValueST(int propIdx)
    {
        switch (propIdx)
        {
            // Index 0 is the only list of structures, so it alone gets a new StGroupRoleInfo;
            // index 1 returns null.
            case 0:
                return new StGroupRoleInfo();
        }
        return null;
    }

    public List<StGroupRoleInfo> roleIdList
    {
        get { return (List<StGroupRoleInfo>)fieldList[0]; }
        set { getFieldList[0] = value; }
    }
	public List<string> cosDiyPicList
    {
        get { return (List<string>)fieldList[1]; }
        set { getFieldList[1] = value; }
    }
}
