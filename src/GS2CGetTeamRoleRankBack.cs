/*
 * Wraps a single list of StTeamRoleRank, exposed as roleRank, in slot 0 of an object array that
 * getFieldList builds on first use.
 */
using System.Collections.Generic;

public class GS2CGetTeamRoleRankBack : IRemoteStruct
{
    private object[] fieldList;
    public GS2CGetTeamRoleRankBack(List<StTeamRoleRank> roleRank)
    {
        this.roleRank = roleRank;
    }

    public GS2CGetTeamRoleRankBack()
    {
    }

    public void InitializeStruct()
    {
        fieldList = new object[1];
        // Starting with an empty list means roleRank can be read straight after initialization and
        // gives zero entries rather than null.
        fieldList[0] = new List<StTeamRoleRank>();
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
        // Only index 0 yields a new StTeamRoleRank; other indexes return null.
        switch (propIdx) {
        
            case 0:
                return new StTeamRoleRank();
        
            
        }
        return null;
    }
    
    

    public List<StTeamRoleRank> roleRank
    {
        get
        {
            return (List<StTeamRoleRank>)fieldList[0];
        }
        set
        {
            getFieldList[0] = value;
        }
    }
}
