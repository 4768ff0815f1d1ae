/*
 * Wraps one list of StVHGameRankInfo, exposed as killInfos, in slot 0 of an object array that
 * getFieldList builds on first access.
 */
using System.Collections.Generic;

public class GS2CKillNumBroadCast : IRemoteStruct
{
    private object[] fieldList;
    public GS2CKillNumBroadCast(List<StVHGameRankInfo> killInfos)
    {
        this.killInfos = killInfos;
    }

    public GS2CKillNumBroadCast()
    {
    }

    public void InitializeStruct()
    {
        fieldList = new object[1];
        // Starting with an empty list lets killInfos read as zero entries right after
        // initialization.
        fieldList[0] = new List<StVHGameRankInfo>();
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
        
            // Returns a new StVHGameRankInfo for index 0 and null for any other index.
            case 0:
                return new StVHGameRankInfo();
        
            
        }
        return null;
    }
    
    

    public List<StVHGameRankInfo> killInfos
    {
        get
        {
            return (List<StVHGameRankInfo>)fieldList[0];
        }
        set
        {
            getFieldList[0] = value;
        }
    }
}
