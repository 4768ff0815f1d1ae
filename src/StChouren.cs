/*
 * Holds seven typed values in one object array, indexed by slot, for use through IRemoteStruct: a
 * long, five ints and a string at slot 4. InitializeStruct builds the array lazily and fills every
 * slot with a type-name string, and each setter replaces its slot with the boxed value. Setters
 * reach the array through getFieldList, so the first write creates it. Getters read the field
 * directly, so they need a prior write or a getFieldList call.
 */
using System;

// Struct Properties
// roleId=long
// lv=int
// count=int
// picId=int
// nickname=string
// roomType=int
// state=int

public class StChouren : IRemoteStruct
{
    /// <summary>
    /// Null until the first getFieldList access; the slot order here must match the indexes used by
    /// the properties below.
    /// </summary>
    private Object[] fieldList;

	

    public StChouren(long roleId, int lv, int count, int picId, string nickname, int roomType, int state)
    {	
    	this.roleId = roleId;
		this.lv = lv;
		this.count = count;
		this.picId = picId;
		this.nickname = nickname;
		this.roomType = roomType;
		this.state = state;
        
    }
    
    public StChouren()
    {
    }
	
	public void InitializeStruct()
	{
		fieldList = new Object[7];
		
		// roleId=long
		fieldList[0] = "long";
		// lv=int
		fieldList[1] = "int";
		// count=int
		fieldList[2] = "int";
		// picId=int
		fieldList[3] = "int";
		// nickname=string
		fieldList[4] = "string";
		// roomType=int
		fieldList[5] = "int";
		// state=int
		fieldList[6] = "int";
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
		    // Unboxing needs the slot to hold a boxed long; before roleId is set the slot holds
		    // the text "long" and the cast throws InvalidCastException.
		    return (long)fieldList[0];
		  }
		  set
		  {
		    getFieldList[0] = value;
		  }
		}
		
		public int lv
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
		
		public int count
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
		
		public int picId
		{
		  get
		  {
		    return (int)fieldList[3];
		  }
		  set
		  {
		    getFieldList[3] = value;
		  }
		}
		
		public string nickname
		{
		  get
		  {
		    return (string)fieldList[4];
		  }
		  set
		  {
		    getFieldList[4] = value;
		  }
		}
		
		public int roomType
		{
		  get
		  {
		    return (int)fieldList[5];
		  }
		  set
		  {
		    getFieldList[5] = value;
		  }
		}
		
		public int state
		{
		  get
		  {
		    return (int)fieldList[6];
		  }
		  set
		  {
		    getFieldList[6] = value;
		  }
		}
		
}
