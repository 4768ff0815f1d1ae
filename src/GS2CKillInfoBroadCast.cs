/*
 * Wraps a single list of StKillInfo, exposed as killInfos, in slot 0 of an object array created on
 * first use.
 */
using System.Collections.Generic;

public class GS2CKillInfoBroadCast : IRemoteStruct
{
    private object[] fieldList;
    public GS2CKillInfoBroadCast(List<StKillInfo> killInfos)
    {
        this.killInfos = killInfos;
    }

    public GS2CKillInfoBroadCast()
    {
    }

    public void InitializeStruct()
    {
        fieldList = new object[1];
        fieldList[0] = new List<StKillInfo>();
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
        
            // Index 0 yields a new StKillInfo element; any other index returns null.
            case 0:
                return new StKillInfo();
        
            
        }
        return null;
    }
    
    

    public List<StKillInfo> killInfos
    {
        get
        {
            // On a default-constructed instance this throws NullReferenceException until a setter
            // or getFieldList builds the array.
            return (List<StKillInfo>)fieldList[0];
        }
        set
        {
            getFieldList[0] = value;
        }
    }
}
