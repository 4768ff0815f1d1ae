/*
 * Stores a short id at slot 0 and a List<short> of targetIds at slot 1 of an object array used
 * through IRemoteStruct.
 */
using System;
using System.Collections.Generic;

// Struct Properties
// id=short
// targetIds=Array.short

public class StHuntPlayer : IRemoteStruct
{
    private Object[] fieldList;

	

    public StHuntPlayer(short id, List<short> targetIds)
    {	
    	this.id = id;
		this.targetIds = targetIds;
        
    }
    
    public StHuntPlayer()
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


    /// <summary>
    /// Returns null for every index, including the list slot 1.
    /// </summary>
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
		    // A null list passed in is stored and returned as null; before any assignment the slot
		    // holds "Array.short" and this cast throws InvalidCastException.
		    return (List<short>)fieldList[1];
		  }
		  set
		  {
		    getFieldList[1] = value;
		  }
		}
		
}
