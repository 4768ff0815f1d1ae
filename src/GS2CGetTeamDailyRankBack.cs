/*
 * Wraps one list of StTeamRank, exposed as teamExpRank, in slot 0 of an object array that is
 * created on first use.
 */
using System.Collections.Generic;

public class GS2CGetTeamDailyRankBack : IRemoteStruct
{
    private object[] fieldList;
    public GS2CGetTeamDailyRankBack(List<StTeamRank> teamExpRank)
    {
        this.teamExpRank = teamExpRank;
    }

    public GS2CGetTeamDailyRankBack()
    {
    }

    public void InitializeStruct()
    {
        fieldList = new object[1];
        fieldList[0] = new List<StTeamRank>();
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
    
    /// <summary>
    /// Returns a new StTeamRank for index 0, the only list slot; any other index yields null.
    /// </summary>
    public IRemoteStruct CreateListValueST(int propIdx)
    {
        switch (propIdx) {
        
            case 0:
                return new StTeamRank();
        
            
        }
        return null;
    }
    
    

    public List<StTeamRank> teamExpRank
    {
        get
        {
            return (List<StTeamRank>)fieldList[0];
        }
        set
        {
            getFieldList[0] = value;
        }
    }
}
