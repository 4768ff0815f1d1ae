/*
 * Keeps six values in an object array for IRemoteStruct, with lv as an int at slot 0 and roleId as
 * a long at slot 1, followed by nickname, picId and leaderState, and teamId as a long at slot 5.
 * Setters create the array on first use through getFieldList, and getters read it directly by
 * fixed index.
 */
using System;

// Struct Properties
// lv=int
// roleId=long
// nickname=string
// picId=int
// leaderState=int
// teamId=long

public class StGroupRoleInfo : IRemoteStruct
{
    private Object[] fieldList;

	

    public StGroupRoleInfo(int lv, long roleId, string nickname, int picId, int leaderState, long teamId)
    {	
    	this.lv = lv;
		this.roleId = roleId;
		this.nickname = nickname;
		this.picId = picId;
		this.leaderState = leaderState;
		this.teamId = teamId;
        
    }
    
    public StGroupRoleInfo()
    {
    }
	
	public void InitializeStruct()
	{
		fieldList = new Object[6];
		
		// lv=int
		fieldList[0] = "int";
		// roleId=long
		fieldList[1] = "long";
		// nickname=string
		fieldList[2] = "string";
		// picId=int
		fieldList[3] = "int";
		// leaderState=int
		fieldList[4] = "int";
		// teamId=long
		fieldList[5] = "long";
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
    
		public int lv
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
		
		public long roleId
		{
		  get
		  {
		    // Slot 1 must hold a boxed long; writing an int such as 42 into getFieldList[1] makes
		    // this cast throw InvalidCastException even though the value would fit.
		    return (long)fieldList[1];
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
		
		public int leaderState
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
		
		public long teamId
		{
		  get
		  {
		    // The same boxed-long rule applies to teamId in the last slot, index 5.
		    return (long)fieldList[5];
		  }
		  set
		  {
		    getFieldList[5] = value;
		  }
		}
		
}
