/*
 * Keeps roleId (long), picId (int) and diyPicId (string) in a three-slot object array for
 * IRemoteStruct; the array appears on the first setter or getFieldList call, and each setter
 * overwrites its own slot.
 */
using System;

// Struct Properties
// roleId=long
// picId=int
// diyPicId=string

public class StFootprint : IRemoteStruct
{
    private Object[] fieldList;

	

    public StFootprint(long roleId, int picId, string diyPicId)
    {	
    	this.roleId = roleId;
		this.picId = picId;
		this.diyPicId = diyPicId;
        
    }
    
    public StFootprint()
    {
    }
	
	public void InitializeStruct()
	{
		fieldList = new Object[3];
		
		// roleId=long
		fieldList[0] = "long";
		// picId=int
		fieldList[1] = "int";
		// diyPicId=string
		fieldList[2] = "string";
	}

    /// <summary>
    /// Returns the live array rather than a copy, so writing an element here changes the matching
    /// property; for example, writing 7 to index 1 makes picId read 7.
    /// </summary>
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
		
		public int picId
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
		
		public string diyPicId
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
		
}
