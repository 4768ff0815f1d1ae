/*
 * Stores nine values in an object array for IRemoteStruct: roleId as a long at slot 0, nickname at
 * slot 4 and cosDiyPicId at slot 8 as strings, and lv, count, picId, roomType, state and sex as
 * ints. Slots 0 to 6 use the same order and types as StChouren, with sex and cosDiyPicId added at
 * 7 and 8. The constructor fills all nine in slot order through the setters and builds the array
 * on the first write.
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
// sex=int
// cosDiyPicId=string

public class StNewChouren : IRemoteStruct
{
    private Object[] fieldList;

	

    public StNewChouren(long roleId, int lv, int count, int picId, string nickname, int roomType, int state, int sex, string cosDiyPicId)
    {	
    	this.roleId = roleId;
		this.lv = lv;
		this.count = count;
		this.picId = picId;
		this.nickname = nickname;
		this.roomType = roomType;
		this.state = state;
		this.sex = sex;
		this.cosDiyPicId = cosDiyPicId;
        
    }
    
    public StNewChouren()
    {
    }
	
	public void InitializeStruct()
	{
		// Nine slots; each property index from 0 to 8 must stay within this size, or the getters
		// and setters throw IndexOutOfRangeException.
		fieldList = new Object[9];
		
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
		// sex=int
		fieldList[7] = "int";
		// cosDiyPicId=string
		fieldList[8] = "string";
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
		
		public int sex
		{
		  get
		  {
		    return (int)fieldList[7];
		  }
		  set
		  {
		    getFieldList[7] = value;
		  }
		}
		
		public string cosDiyPicId
		{
		  get
		  {
		    // Returns the marker "string" if read after initialization but before cosDiyPicId is
		    // assigned; a null passed to the constructor reads back as null.
		    return (string)fieldList[8];
		  }
		  set
		  {
		    getFieldList[8] = value;
		  }
		}
		
}
