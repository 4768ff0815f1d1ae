/*
 * Holds an int infoId and two longs, huntId and deadId, in a three-slot object array used through
 * IRemoteStruct.
 */
using System;

// Struct Properties
// infoId=int
// huntId=long
// deadId=long

public class StKillInfo : IRemoteStruct
{
    private Object[] fieldList;

	

    /// <summary>
    /// Values go in through the setters in slot order; the first, infoId, creates the array through
    /// getFieldList.
    /// </summary>
    public StKillInfo(int infoId, long huntId, long deadId)
    {	
    	this.infoId = infoId;
		this.huntId = huntId;
		this.deadId = deadId;
        
    }
    
    public StKillInfo()
    {
    }
	
	public void InitializeStruct()
	{
		fieldList = new Object[3];
		
		// infoId=int
		fieldList[0] = "int";
		// huntId=long
		fieldList[1] = "long";
		// deadId=long
		fieldList[2] = "long";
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
    
		public int infoId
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
		
		public long huntId
		{
		  get
		  {
		    return (long)fieldList[1];
		  }
		  set
		  {
		    getFieldList[1] = value;
		  }
		}
		
		public long deadId
		{
		  get
		  {
		    // Slot 2 must hold a boxed long; an int written there directly through getFieldList
		    // makes this cast throw InvalidCastException.
		    return (long)fieldList[2];
		  }
		  set
		  {
		    getFieldList[2] = value;
		  }
		}
		
}
