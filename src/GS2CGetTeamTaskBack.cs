/*
 * Wraps a single list of StTeamTask, exposed as teamTask, in slot 0 of an object array created on
 * first use.
 */
using System.Collections.Generic;

public class GS2CGetTeamTaskBack : IRemoteStruct
{
    private object[] fieldList;
    public GS2CGetTeamTaskBack(List<StTeamTask> teamTask)
    {
        this.teamTask = teamTask;
    }

    public GS2CGetTeamTaskBack()
    {
    }

    public void InitializeStruct()
    {
        fieldList = new object[1];
        fieldList[0] = new List<StTeamTask>();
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
        
            // Index 0 yields a new StTeamTask element; every other index returns null.
            case 0:
                return new StTeamTask();
        
            
        }
        return null;
    }
    
    

    public List<StTeamTask> teamTask
    {
        get
        {
            // This reads fieldList without initializing it, so on a default-constructed instance
            // it throws NullReferenceException until the array exists.
            return (List<StTeamTask>)fieldList[0];
        }
        set
        {
            getFieldList[0] = value;
        }
    }
}
