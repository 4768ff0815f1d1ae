/*
 * Carries four values in a four-slot object array through IRemoteStruct: roleId and type as longs,
 * roomId as an int and key as a string. The four-argument constructor writes through the setters,
 * and the first write runs InitializeStruct, so all four slots hold values afterwards.
 */
using System;

// Struct Properties
// roleId=long
// roomId=int
// key=string
// type=long

public class StEnterRoom : IRemoteStruct
{
    private Object[] fieldList;

	

    public StEnterRoom(long roleId, int roomId, string key, long type)
    {	
    	this.roleId = roleId;
		this.roomId = roomId;
		this.key = key;
		this.type = type;
        
    }
    
    public StEnterRoom()
    {
    }
	
	public void InitializeStruct()
	{
		fieldList = new Object[4];
		
		// roleId=long
		fieldList[0] = "long";
		// roomId=int
		fieldList[1] = "int";
		// key=string
		fieldList[2] = "string";
		// type=long
		fieldList[3] = "long";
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
    
		public long roleId
		{
		  get
		  {
		    return (long)fieldList[0];
		  }
		  set
		  {
		    getFieldList[0] = value;
		  }
		}
		
		public int roomId
		{
		  get
		  {
		    return (int)fieldList[1];
		  }
		  set
		  {
		    getFieldList[1] = value;
		  }
		}
		
		public string key
		{
		  get
		  {
		    // If key is read after initialization but before it is set, the cast succeeds and
		    // returns the placeholder text "string" from InitializeStruct.
		    return (string)fieldList[2];
		  }
		  set
		  {
		    getFieldList[2] = value;
		  }
		}
		
		public long type
		{
		  get
		  {
		    return (long)fieldList[3];
		  }
		  set
		  {
		    getFieldList[3] = value;
		  }
		}
		
}
