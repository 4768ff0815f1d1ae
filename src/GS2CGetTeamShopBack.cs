/*
 * Holds an int teamCoin in slot 0 and a list of StSporeInfo, exposed as spores, in slot 1. The
 * object array is created on the first write or getFieldList access.
 */
using System.Collections.Generic;

public class GS2CGetTeamShopBack : IRemoteStruct
{
    private object[] fieldList;
    public GS2CGetTeamShopBack(int teamCoin, List<StSporeInfo> spores)
    {
        this.teamCoin = teamCoin;
        this.spores = spores;
    }

    public GS2CGetTeamShopBack()
    {
    }

    public void InitializeStruct()
    {
        fieldList = new object[2];
        // Slot 0 keeps the type-name string until teamCoin is set, so reading it earlier throws
        // InvalidCastException.
        fieldList[0] = "int";
        fieldList[1] = new List<StSporeInfo>();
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
        
            // Index 1 is the list slot; index 0 holds an int and returns null.
            case 1:
                return new StSporeInfo();
        
            
        }
        return null;
    }
    
    

    public int teamCoin
    {
        get
        {
            return (int)fieldList[0];
        }
        set
        {
            getFieldList[0] = value;
        }
    }

    public List<StSporeInfo> spores
    {
        get
        {
            return (List<StSporeInfo>)fieldList[1];
        }
        set
        {
            getFieldList[1] = value;
        }
    }
}
