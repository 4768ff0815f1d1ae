/*
 * Wraps a single list of StPingbi, exposed as pingbis, in slot 0 of an object array that
 * getFieldList creates on first access.
 */
using System.Collections.Generic;

public class GS2CPingbiListOptionBack : IRemoteStruct
{
    private object[] fieldList;
    public GS2CPingbiListOptionBack(List<StPingbi> pingbis)
    {
        this.pingbis = pingbis;
    }

    public GS2CPingbiListOptionBack()
    {
    }

    public void InitializeStruct()
    {
        fieldList = new object[1];
        fieldList[0] = new List<StPingbi>();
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
        
            // Index 0 yields a new StPingbi element; other indexes return null.
            case 0:
                return new StPingbi();
        
            
        }
        return null;
    }
    
    

    public List<StPingbi> pingbis
    {
        get
        {
            return (List<StPingbi>)fieldList[0];
        }
        set
        {
            // Writing through getFieldList builds the array first, so setting pingbis works on a
            // default-constructed instance.
            getFieldList[0] = value;
        }
    }
}
