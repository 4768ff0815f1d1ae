/*
 * Stores three ints, id, day and num, in a lazily created object array for IRemoteStruct.
 */
using System;

// Struct Properties
// id=int
// day=int
// num=int

public class StItem : IRemoteStruct
{
    private Object[] fieldList;

	

    /// <summary>
    /// Each assignment boxes its int into slot 0, 1 or 2, and the first one causes InitializeStruct
    /// to run.
    /// </summary>
    public StItem(int id, int day, int num)
    {	
    	this.id = id;
		this.day = day;
		this.num = num;
        
    }
    
    public StItem()
    {
    }
	
	public void InitializeStruct()
	{
		fieldList = new Object[3];
		
		// id=int
		fieldList[0] = "int";
		// day=int
		fieldList[1] = "int";
		// num=int
		fieldList[2] = "int";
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
    /// There is no list-typed slot, and the empty switch gives null for any index.
    /// </summary>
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
		    // On a parameterless instance with no prior write, fieldList is null and this throws
		    // NullReferenceException.
		    return (int)fieldList[0];
		  }
		  set
		  {
		    getFieldList[0] = value;
		  }
		}
		
		public int day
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
		
		public int num
		{
		  get
		  {
		    return (int)fieldList[2];
		  }
		  set
		  {
		    getFieldList[2] = value;
		  }
		}
		
}
