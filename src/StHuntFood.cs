/*
 * Pairs a short id with a List<short> of targetIds in a two-slot object array for IRemoteStruct;
 * slot 1 holds the text "Array.short" until a list is assigned.
 */
using System;
using System.Collections.Generic;

// Struct Properties
// id=short
// targetIds=Array.short

public class StHuntFood : IRemoteStruct
{
    private Object[] fieldList;

	

    public StHuntFood(short id, List<short> targetIds)
    {	
    	this.id = id;
		// The list is stored by reference, so later changes to the caller's list show through
		// targetIds.
		this.targetIds = targetIds;
        
    }
    
    public StHuntFood()
    {
    }
	
	public void InitializeStruct()
	{
		fieldList = new Object[2];
		
		// id=short
		fieldList[0] = "short";
		// targetIds=Array.short
		fieldList[1] = "Array.short";
	}

    public Object[] getFieldList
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
        switch(propIdx)
        {
        }
        return null;
    }
    
		public short id
		{
		  get
		  {
		    return (short)fieldList[0];
		  }
		  set
		  {
		    getFieldList[0] = value;
		  }
		}
		
		public List<short> targetIds
		{
		  get
		  {
		    // Reading before assignment throws InvalidCastException, since the slot still holds
		    // the "Array.short" text, not a list.
		    return (List<short>)fieldList[1];
		  }
		  set
		  {
		    getFieldList[1] = value;
		  }
		}
		
}
