/*
 * Holds a long roleId and four shorts, id, x, y and radius, in a five-slot object array used
 * through IRemoteStruct. Setters create the array on first use and each overwrites one slot.
 */
using System;

// Struct Properties
// roleId=long
// id=short
// x=short
// y=short
// radius=short

public class StNewBall : IRemoteStruct
{
    private Object[] fieldList;

	

    /// <summary>
    /// Each short is boxed as a short, matching the getters' casts; an int such as 10 written into
    /// these slots through getFieldList makes them throw InvalidCastException.
    /// </summary>
    public StNewBall(long roleId, short id, short x, short y, short radius)
    {	
    	this.roleId = roleId;
		this.id = id;
		this.x = x;
		this.y = y;
		this.radius = radius;
        
    }
    
    public StNewBall()
    {
    }
	
	public void InitializeStruct()
	{
		fieldList = new Object[5];
		
		// roleId=long
		fieldList[0] = "long";
		// id=short
		fieldList[1] = "short";
		// x=short
		fieldList[2] = "short";
		// y=short
		fieldList[3] = "short";
		// radius=short
		fieldList[4] = "short";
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
		
		public short x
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
		
		public short y
		{
		  get
		  {
		    return (short)fieldList[3];
		  }
		  set
		  {
		    getFieldList[3] = value;
		  }
		}
		
		public short radius
		{
		  get
		  {
		    // Reads slot 4, which holds a value only after radius or the constructor has set it.
		    return (short)fieldList[4];
		  }
		  set
		  {
		    getFieldList[4] = value;
		  }
		}
		
}
