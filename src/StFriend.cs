/*
 * Stores six values for IRemoteStruct: roleId as a long at slot 0, nickname as a string at slot 2,
 * and lv, picId, roomType and state as ints. The constructor assigns them in slot order through
 * the setters, so the first assignment builds the array and the later ones fill it. Getters read
 * the field directly, so on an instance made with the parameterless constructor any read before a
 * write throws NullReferenceException.
 */
using System;

// Struct Properties
// roleId=long
// lv=int
// nickname=string
// picId=int
// roomType=int
// state=int

public class StFriend : IRemoteStruct
{
    private Object[] fieldList;

	

    public StFriend(long roleId, int lv, string nickname, int picId, int roomType, int state)
    {	
    	this.roleId = roleId;
		this.lv = lv;
		this.nickname = nickname;
		this.picId = picId;
		this.roomType = roomType;
		this.state = state;
        
    }
    
    public StFriend()
    {
    }
	
	public void InitializeStruct()
	{
		// Six slots, one per property; a new property needs its own slot here and a matching index
		// in its getter and setter.
		fieldList = new Object[6];
		
		// roleId=long
		fieldList[0] = "long";
		// lv=int
		fieldList[1] = "int";
		// nickname=string
		fieldList[2] = "string";
		// picId=int
		fieldList[3] = "int";
		// roomType=int
		fieldList[4] = "int";
		// state=int
		fieldList[5] = "int";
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
    /// No case is present, so every index, including the string slot 2, gives null.
    /// </summary>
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
		
		public string nickname
		{
		  get
		  {
		    return (string)fieldList[2];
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
		
		public int roomType
		{
		  get
		  {
		    return (int)fieldList[4];
		  }
		  set
		  {
		    getFieldList[4] = value;
		  }
		}
		
		public int state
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
		
}
