/*
 * Holds seven values in a seven-slot object array for IRemoteStruct: roleId as a long, diyPicId,
 * rank, weight and devour as ints, and cosDiyPicId and nickname as strings. Construction writes
 * each value through its setter, and the first write creates the array. The int diyPicId and the
 * string cosDiyPicId sit in adjacent slots 1 and 2, so code that fills getFieldList by index must
 * keep their types apart.
 */
using System;

// Struct Properties
// roleId=long
// diyPicId=int
// cosDiyPicId=string
// nickname=string
// rank=int
// weight=int
// devour=int

public class StGameRecord : IRemoteStruct
{
    private Object[] fieldList;

	

    public StGameRecord(long roleId, int diyPicId, string cosDiyPicId, string nickname, int rank, int weight, int devour)
    {	
    	this.roleId = roleId;
		this.diyPicId = diyPicId;
		this.cosDiyPicId = cosDiyPicId;
		this.nickname = nickname;
		this.rank = rank;
		this.weight = weight;
		this.devour = devour;
        
    }
    
    public StGameRecord()
    {
    }
	
	public void InitializeStruct()
	{
		fieldList = new Object[7];
		
		// roleId=long
		fieldList[0] = "long";
		// diyPicId=int
		fieldList[1] = "int";
		// cosDiyPicId=string
		fieldList[2] = "string";
		// nickname=string
		fieldList[3] = "string";
		// rank=int
		fieldList[4] = "int";
		// weight=int
		fieldList[5] = "int";
		// devour=int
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
		    return (long)fieldList[0];
		  }
		  set
		  {
		    getFieldList[0] = value;
		  }
		}
		
		public int diyPicId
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
		
		public string cosDiyPicId
		{
		  get
		  {
		    // A null passed to the constructor is stored as it is and read back as null, because
		    // casting null to string succeeds.
		    return (string)fieldList[2];
		  }
		  set
		  {
		    getFieldList[2] = value;
		  }
		}
		
		public string nickname
		{
		  get
		  {
		    return (string)fieldList[3];
		  }
		  set
		  {
		    getFieldList[3] = value;
		  }
		}
		
		public int rank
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
		
		public int weight
		{
		  get
		  {
		    // Slot 5, not 4: rank occupies slot 4 and devour slot 6.
		    return (int)fieldList[5];
		  }
		  set
		  {
		    getFieldList[5] = value;
		  }
		}
		
		public int devour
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
