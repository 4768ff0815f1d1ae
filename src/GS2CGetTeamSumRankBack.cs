/*
 * Carries two lists of StTeam, sumRank in slot 0 and minesumRank in slot 1, in an object array
 * that getFieldList builds on first use.
 */
using System.Collections.Generic;

public class GS2CGetTeamSumRankBack : IRemoteStruct
{
    private object[] fieldList;
    public GS2CGetTeamSumRankBack(List<StTeam> sumRank, List<StTeam> minesumRank)
    {
        this.sumRank = sumRank;
        // The first assignment triggers InitializeStruct, and then each argument replaces its
        // empty list; passing null leaves that property null.
        this.minesumRank = minesumRank;
    }

    public GS2CGetTeamSumRankBack()
    {
    }

    public void InitializeStruct()
    {
        fieldList = new object[2];
        fieldList[0] = new List<StTeam>();
        fieldList[1] = new List<StTeam>();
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
        
            // Both slots hold StTeam lists, so indexes 0 and 1 each return a new StTeam; other
            // indexes return null.
            case 0:
                return new StTeam();
        
            
            case 1:
                return new StTeam();
        
            
        }
        return null;
    }
    
    

    public List<StTeam> sumRank
    {
        get
        {
            return (List<StTeam>)fieldList[0];
        }
        set
        {
            getFieldList[0] = value;
        }
    }

    public List<StTeam> minesumRank
    {
        get
        {
            return (List<StTeam>)fieldList[1];
        }
        set
        {
            getFieldList[1] = value;
        }
    }
}
