/*
 * Wraps a single list of StIncreaseRank, exposed as weekScore, in slot 0 of an object array
 * created on first use.
 */
using System.Collections.Generic;

public class GS2CGetWeekRankBack : IRemoteStruct
{
    private object[] fieldList;
    public GS2CGetWeekRankBack(List<StIncreaseRank> weekScore)
    {
        this.weekScore = weekScore;
    }

    public GS2CGetWeekRankBack()
    {
    }

    public void InitializeStruct()
    {
        fieldList = new object[1];
        fieldList[0] = new List<StIncreaseRank>();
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
        
            // Returns a new StIncreaseRank for index 0, the only list slot, and null for any other
            // index.
            case 0:
                return new StIncreaseRank();
        
            
        }
        return null;
    }
    
    

    public List<StIncreaseRank> weekScore
    {
        get
        {
            return (List<StIncreaseRank>)fieldList[0];
        }
        set
        {
            // Setting builds the array first through getFieldList, so it works on a
            // default-constructed instance.
            getFieldList[0] = value;
        }
    }
}
