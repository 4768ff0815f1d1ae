/*
 * Stores three shorts (id, x, y) in slots 0 to 2 of a lazily built object array exposed through
 * IRemoteStruct.
 */
using System;

// Struct Properties
// id=short
// x=short
// y=short

public class StFood : IRemoteStruct
{
    private Object[] fieldList;

	

    public StFood(short id, short x, short y)
    {	
    	this.id = id;
		this.x = x;
		this.y = y;
        
    }
    
    public StFood()
    {
    }
	
	public void InitializeStruct()
	{
		fieldList = new Object[3];
		
		// id=short
		fieldList[0] = "short";
		// x=short
		fieldList[1] = "short";
		// y=short
		fieldList[2] = "short";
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
    /// Returns null for every index, because the switch has no cases.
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
		    // The unboxing cast needs exactly a boxed short; storing an int such as 5 rather than
		    // (short)5 in slot 0 through getFieldList makes this getter throw
		    // InvalidCastException.
		    return (short)fieldList[0];
		  }
		  set
		  {
		    getFieldList[0] = value;
		  }
		}
		
		public short x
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
		
		public short y
		{
		  get
		  {
		    return (short)fieldList[2];
		  }
		  set
		  {
		    getFieldList[2] = value;
		  }
		}
		
}
