/*
 * Holds id (long), title and content (strings), an attachment list of StMagicBoxInfo and isReceive
 * (int) in a five-slot object array for IRemoteStruct. Unlike the scalar slots, slot 3 starts as a
 * real empty list, and CreateListValueST supplies fresh StMagicBoxInfo instances for that same
 * index.
 */
using System;
using System.Collections.Generic;

// Struct Properties
// id=long
// title=string
// content=string
// attachment=list(StMagicBoxInfo)
// isReceive=int

public class StMailInfo : IRemoteStruct
{
    private Object[] fieldList;

	

    public StMailInfo(long id, string title, string content, List<StMagicBoxInfo> attachment, int isReceive)
    {	
    	this.id = id;
		this.title = title;
		this.content = content;
		// Stores the caller's list reference, replacing the empty list put in place by
		// InitializeStruct when id was set.
		this.attachment = attachment;
		this.isReceive = isReceive;
        
    }
    
    public StMailInfo()
    {
    }
	
	/// <summary>
	/// Slot 3 receives an empty list instead of a type-name string, so attachment returns an empty
	/// list after initialization rather than failing a cast.
	/// </summary>
	public void InitializeStruct()
	{
		fieldList = new Object[5];
		
		// id=long
		fieldList[0] = "long";
		// title=string
		fieldList[1] = "string";
		// content=string
		fieldList[2] = "string";
		// attachment=list(StMagicBoxInfo)
		fieldList[3] = new List<StMagicBoxInfo>();
		// isReceive=int
		fieldList[4] = "int";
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
        	// Index 3 is the attachment slot; every other index falls through to null.
        	case 3: return new StMagicBoxInfo();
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
		
		public string content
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
		
		public List<StMagicBoxInfo> attachment
		{
		  get
		  {
		    return (List<StMagicBoxInfo>)fieldList[3];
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
		
}
