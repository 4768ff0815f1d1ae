/*
 * Stores six values for IRemoteStruct in an object array: id as a long, title and createTime as
 * strings, and isOpen, isAttachment and isReceive as ints. The first setter call creates the array
 * through getFieldList, and getters read slots by fixed index. No slot holds a list, so
 * CreateListValueST gives null for any index.
 */
using System;

// Struct Properties
// id=long
// title=string
// isOpen=int
// isAttachment=int
// isReceive=int
// createTime=string

public class StMailList : IRemoteStruct
{
    private Object[] fieldList;

	

    public StMailList(long id, string title, int isOpen, int isAttachment, int isReceive, string createTime)
    {	
    	this.id = id;
		this.title = title;
		this.isOpen = isOpen;
		this.isAttachment = isAttachment;
		this.isReceive = isReceive;
		this.createTime = createTime;
        
    }
    
    public StMailList()
    {
    }
	
	public void InitializeStruct()
	{
		fieldList = new Object[6];
		
		// id=long
		fieldList[0] = "long";
		// title=string
		fieldList[1] = "string";
		// isOpen=int
		fieldList[2] = "int";
		// isAttachment=int
		fieldList[3] = "int";
		// isReceive=int
		fieldList[4] = "int";
		// createTime=string
		fieldList[5] = "string";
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
    
		public long id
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
		
		public string title
		{
		  get
		  {
		    return (string)fieldList[1];
		  }
		  set
		  {
		    getFieldList[1] = value;
		  }
		}
		
		public int isOpen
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
		
		public int isAttachment
		{
		  get
		  {
		    // isAttachment must be a boxed int in slot 3; a read before any write throws
		    // NullReferenceException while the array is null, or InvalidCastException while the
		    // slot still holds "int".
		    return (int)fieldList[3];
		  }
		  set
		  {
		    getFieldList[3] = value;
		  }
		}
		
		public int isReceive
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
		
		public string createTime
		{
		  get
		  {
		    // createTime is kept as a string; until it is assigned, this returns the marker
		    // "string" set by InitializeStruct.
		    return (string)fieldList[5];
		  }
		  set
		  {
		    getFieldList[5] = value;
		  }
		}
		
}
