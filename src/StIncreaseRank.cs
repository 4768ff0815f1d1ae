/*
 * Carries eleven values through IRemoteStruct in an eleven-slot object array: roleId as a long at
 * slot 0, nickname and cosDiyPicId as strings at slots 2 and 7, and the other eight as ints. The
 * eleven-argument constructor runs the setters in slot order, and only the first, for roleId,
 * finds the array null and builds it. Getters index the array directly without creating it, so
 * they depend on a constructor or setter having run first.
 */
using System;

// Struct Properties
// roleId=long
// rank=int
// nickname=string
// count=int
// roomType=int
// state=int
// diyPicId=int
// cosDiyPicId=string
// score=int
// title=int
// sex=int

public class StIncreaseRank : IRemoteStruct
{
    private Object[] fieldList;

	

    public StIncreaseRank(long roleId, int rank, string nickname, int count, int roomType, int state, int diyPicId, string cosDiyPicId, int score, int title, int sex)
    {	
    	this.roleId = roleId;
		this.rank = rank;
		this.nickname = nickname;
		this.count = count;
		this.roomType = roomType;
		this.state = state;
		this.diyPicId = diyPicId;
		this.cosDiyPicId = cosDiyPicId;
		this.score = score;
		this.title = title;
		this.sex = sex;
        
    }
    
    public StIncreaseRank()
    {
    }
	
	public void InitializeStruct()
	{
		// Every index used below must stay under 11; sex at index 10 is the last slot.
		fieldList = new Object[11];
		
		// roleId=long
		fieldList[0] = "long";
		// rank=int
		fieldList[1] = "int";
		// nickname=string
		fieldList[2] = "string";
		// count=int
		fieldList[3] = "int";
		// roomType=int
		fieldList[4] = "int";
		// state=int
		fieldList[5] = "int";
		// diyPicId=int
		fieldList[6] = "int";
		// cosDiyPicId=string
		fieldList[7] = "string";
		// score=int
		fieldList[8] = "int";
		// title=int
		fieldList[9] = "int";
		// sex=int
		fieldList[10] = "int";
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
		
		public int rank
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
		    // Before nickname is assigned this returns the placeholder "string" from
		    // InitializeStruct rather than throwing, unlike the int and long slots.
		    return (string)fieldList[2];
		  }
		  set
		  {
		    getFieldList[2] = value;
		  }
		}
		
		public int count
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
		
		public int diyPicId
		{
		  get
		  {
		    // diyPicId is an int here, while cosDiyPicId in slot 7 is a string; values written
		    // through getFieldList must match these types for the casts to succeed.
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
		    return (string)fieldList[7];
		  }
		  set
		  {
		    getFieldList[7] = value;
		  }
		}
		
		public int score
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
		
		public int title
		{
		  get
		  {
		    return (int)fieldList[9];
		  }
		  set
		  {
		    getFieldList[9] = value;
		  }
		}
		
		public int sex
		{
		  get
		  {
		    return (int)fieldList[10];
		  }
		  set
		  {
		    getFieldList[10] = value;
		  }
		}
		
}
