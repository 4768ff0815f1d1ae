/*
 * Carries two lists of StTeamMonthRank: monthRank in slot 0 and mineMonthRank in slot 1, inside an
 * object array built on first use. Setters create the array through getFieldList, and getters read
 * it directly.
 */
using System.Collections.Generic;

public class GS2CGetTeamMonthRankBack : IRemoteStruct
{
    private object[] fieldList;
    public GS2CGetTeamMonthRankBack(List<StTeamMonthRank> monthRank, List<StTeamMonthRank> mineMonthRank)
    {
        this.monthRank = monthRank;
        this.mineMonthRank = mineMonthRank;
    }

    public GS2CGetTeamMonthRankBack()
    {
    }

    public void InitializeStruct()
    {
        fieldList = new object[2];
        // Each slot gets its own empty list, so adding to one never affects the other.
        fieldList[0] = new List<StTeamMonthRank>();
        fieldList[1] = new List<StTeamMonthRank>();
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
        // Both list slots share the element type, so indexes 0 and 1 each return a new
        // StTeamMonthRank and any other index returns null.
        switch (propIdx) {
        
            case 0:
                return new StTeamMonthRank();
        
            
            case 1:
                return new StTeamMonthRank();
        
            
        }
        return null;
    }
    
    

    public List<StTeamMonthRank> monthRank
    {
        get
        {
            return (List<StTeamMonthRank>)fieldList[0];
        }
        set
        {
            getFieldList[0] = value;
        }
    }

    public List<StTeamMonthRank> mineMonthRank
    {
        get
        {
            return (List<StTeamMonthRank>)fieldList[1];
        }
        set
        {
            getFieldList[1] = value;
        }
    }
}
