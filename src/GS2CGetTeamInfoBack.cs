/*
 * Holds six values in fixed slots of an object array built on first use: leaderName (0), roleId as
 * a long (1), rank, num and numMax as ints (2 to 4), and a list of StTeamInfo (5). Setters go
 * through getFieldList, which creates the array on first use, while getters index fieldList
 * directly.
 */
using System.Collections.Generic;

public class GS2CGetTeamInfoBack : IRemoteStruct
{
    private object[] fieldList;
    public GS2CGetTeamInfoBack(string leaderName, long roleId, int rank, int num, int numMax, List<StTeamInfo> teamInfo)
    {
        this.leaderName = leaderName;
        this.roleId = roleId;
        this.rank = rank;
        this.num = num;
        this.numMax = numMax;
        this.teamInfo = teamInfo;
    }

    public GS2CGetTeamInfoBack()
    {
    }

    public void InitializeStruct()
    {
        // Slots 0 to 4 hold type-name strings until set, so reading roleId before assigning it
        // throws InvalidCastException. Slot 5 starts as an empty list and can be read at once.
        fieldList = new object[6];
        fieldList[0] = "string";
        fieldList[1] = "long";
        fieldList[2] = "int";
        fieldList[3] = "int";
        fieldList[4] = "int";
        fieldList[5] = new List<StTeamInfo>();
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
        switch (propIdx) {
        
            // Index 5 is the only list slot, so only it gets a new StTeamInfo element; indexes 0
            // to 4 return null.
            case 5:
                return new StTeamInfo();
        
            
        }
        return null;
    }
    
    

    public string leaderName
    {
        get
        {
            return (string)fieldList[0];
        }
        set
        {
            getFieldList[0] = value;
        }
    }

    public long roleId
    {
        get
        {
            return (long)fieldList[1];
        }
        set
        {
            getFieldList[1] = value;
        }
    }

    public int rank
    {
        get
        {
            return (int)fieldList[2];
        }
        set
        {
            getFieldList[2] = value;
        }
    }

    public int num
    {
        get
        {
            return (int)fieldList[3];
        }
        set
        {
            getFieldList[3] = value;
        }
    }

    public int numMax
    {
        get
        {
            return (int)fieldList[4];
        }
        set
        {
            getFieldList[4] = value;
        }
    }

    public List<StTeamInfo> teamInfo
    {
        get
        {
            return (List<StTeamInfo>)fieldList[5];
        }
        set
        {
            getFieldList[5] = value;
        }
    }
}
