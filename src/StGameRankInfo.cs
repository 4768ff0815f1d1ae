/*
 * Wraps two shorts, size at slot 0 and id at slot 1, in a lazily created object array behind
 * IRemoteStruct.
 */
using System;

// Struct Properties
// size=short
// id=short

public class StGameRankInfo : IRemoteStruct
{
    private Object[] fieldList;

	

    /// <summary>
    /// Setting size first triggers InitializeStruct, which marks both slots with "short" before the
    /// values overwrite them.
    /// </summary>
    public StGameRankInfo(short size, short id)
    {	
    	this.size = size;
		this.id = id;
        
    }
    
    public StGameRankInfo()
    {
    }
	
	public void InitializeStruct()
	{
		fieldList = new Object[2];
		
		// size=short
		fieldList[0] = "short";
		// id=short
		fieldList[1] = "short";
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
    
		public short size
		{
		  get
		  {
		    // Reads fieldList directly, so it throws NullReferenceException if no write has
		    // created the array yet.
		    return (short)fieldList[0];
		  }
		  set
		  {
		    getFieldList[0] = value;
		  }
		}
		
		public short id
		{
		  get
		  {
		    return (short)fieldList[1];
		  }
		  set
		  {
		    getFieldList[1] = value;
		  }
		}
		
}
