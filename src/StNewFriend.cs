/*
 * Keeps nine values in an object array for IRemoteStruct: roleId as a long, nickname and
 * cosDiyPicId as strings, and lv, picId, roomType, state, sex and friendState as ints. Slots 0 to
 * 5 match the order and types of StFriend, and sex, cosDiyPicId and friendState follow at 6, 7 and
 * 8. Setters build the array on first use through getFieldList, and getters read it by fixed
 * index, so a read needs a prior write.
 */
using System;

// Struct Properties
// roleId=long
// lv=int
// nickname=string
// picId=int
// roomType=int
// state=int
// sex=int
// cosDiyPicId=string
// friendState=int

public class StNewFriend : IRemoteStruct
{
    private Object[] fieldList;

	

    public StNewFriend(long roleId, int lv, string nickname, int picId, int roomType, int state, int sex, string cosDiyPicId, int friendState)
    {	
    	this.roleId = roleId;
		this.lv = lv;
		this.nickname = nickname;
		this.picId = picId;
		this.roomType = roomType;
		this.state = state;
		this.sex = sex;
		this.cosDiyPicId = cosDiyPicId;
		// The last assignment fills slot 8; by this point the first assignment, roleId, has
		// already created the array.
		this.friendState = friendState;
        
    }
    
    public StNewFriend()
    {
    }
	
	public void InitializeStruct()
	{
		fieldList = new Object[9];
		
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
		// sex=int
		fieldList[6] = "int";
		// cosDiyPicId=string
		fieldList[7] = "string";
		// friendState=int
		fieldList[8] = "int";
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
    /// Empty switch, so null for all indexes.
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
		
		public int sex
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
		
		public string cosDiyPicId
		{
		  get
		  {
		    // cosDiyPicId is at slot 7 here but at slot 8 in StNewChouren, so index-based code
		    // must not assume a shared position.
		    return (string)fieldList[7];
		  }
		  set
		  {
		    getFieldList[7] = value;
		  }
		}
		
		public int friendState
		{
		  get
		  {
		    return (int)fieldList[8];
		  }
		  set
		  {
		    getFieldList[8] = value;
		  }
		}
		
}
