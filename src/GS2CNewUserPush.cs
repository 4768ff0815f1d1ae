/*
 * Holds a list of StPlayer in slot 0 and two lists of int, bullteIds and tailIds, in slots 1 and 2
 * of an object array built on first use.
 */
using System.Collections.Generic;

public class GS2CNewUserPush : IRemoteStruct
{
    private object[] fieldList;
    public GS2CNewUserPush(List<StPlayer> players, List<int> bullteIds, List<int> tailIds)
    {
        this.players = players;
        this.bullteIds = bullteIds;
        this.tailIds = tailIds;
    }

    public GS2CNewUserPush()
    {
    }

    public void InitializeStruct()
    {
        fieldList = new object[3];
        fieldList[0] = new List<StPlayer>();
        // The int lists start as a type-name string rather than an empty list, so reading
        // bullteIds or tailIds before setting them throws InvalidCastException.
        fieldList[1] = "Array.int";
        fieldList[2] = "Array.int";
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
        
            // Only slot 0 holds structure elements. The int lists at indexes 1 and 2 return null,
            // as an int is not an IRemoteStruct.
            case 0:
                return new StPlayer();
        
            
        }
        return null;
    }
    
    

    public List<StPlayer> players
    {
        get
        {
            return (List<StPlayer>)fieldList[0];
        }
        set
        {
            getFieldList[0] = value;
        }
    }

    public List<int> bullteIds
    {
        get
        {
            return (List<int>)fieldList[1];
        }
        set
        {
            getFieldList[1] = value;
        }
    }

    public List<int> tailIds
    {
        get
        {
            return (List<int>)fieldList[2];
        }
        set
        {
            getFieldList[2] = value;
        }
    }
}
