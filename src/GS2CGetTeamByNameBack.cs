/*
 * Wraps a single list of StTeam in an IRemoteStruct. The values live in the fieldList array, which
 * is built on first use, and the teamInfo property reads and writes slot 0 of it.
 */
using System.Collections.Generic;

public class GS2CGetTeamByNameBack : IRemoteStruct
{
    private object[] fieldList;
    public GS2CGetTeamByNameBack(List<StTeam> teamInfo)
    {
        this.teamInfo = teamInfo;
    }

    public GS2CGetTeamByNameBack()
    {
    }

    public void InitializeStruct()
    {
        fieldList = new object[1];
        fieldList[0] = new List<StTeam>();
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
        
            case 0:
                return new StTeam();
        
            
        }
        return null;
    }
    
    

    public List<StTeam> teamInfo
    {
        get
        {
            // This getter reads fieldList directly. On a default-constructed instance it throws
            // NullReferenceException until a setter, getFieldList or InitializeStruct has built
            // the array.
            return (List<StTeam>)fieldList[0];
        }
        set
        {
            getFieldList[0] = value;
        }
    }
}
