/*
 * Pairs an int id with a string time in a two-slot object array for IRemoteStruct, created on the
 * first write.
 */
using System;

// Struct Properties
// id=int
// time=string

public class StNewPicInfo : IRemoteStruct
{
    private Object[] fieldList;

	

    public StNewPicInfo(int id, string time)
    {	
    	this.id = id;
		this.time = time;
        
    }
    
    public StNewPicInfo()
    {
    }
	
	public void InitializeStruct()
	{
		fieldList = new Object[2];
		
		// id=int
		fieldList[0] = "int";
		// time=string
		fieldList[1] = "string";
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
    
		public int id
		{
		  get
		  {
		    // Throws NullReferenceException on a fresh parameterless instance, since fieldList has
		    // not been created yet.
		    return (int)fieldList[0];
		  }
		  set
		  {
		    getFieldList[0] = value;
		  }
		}
		
		public string time
		{
		  get
		  {
		    // Returns the placeholder "string" if read after initialization but before time is
		    // set, and null if null was assigned.
		    return (string)fieldList[1];
		  }
		  set
		  {
		    getFieldList[1] = value;
		  }
		}
		
}
