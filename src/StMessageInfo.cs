/*
 * Keeps seven values for IRemoteStruct, each at a fixed slot of an object array: messageId and
 * fromside as longs, time, fromname and content as strings, and state and type as ints. The
 * constructor sets them in slot order through the setters, and the first write runs
 * InitializeStruct. Getters use fieldList directly, so they rely on that write having happened.
 */
using System;

// Struct Properties
// messageId=long
// time=string
// fromside=long
// fromname=string
// content=string
// state=int
// type=int

public class StMessageInfo : IRemoteStruct
{
    private Object[] fieldList;

	

    public StMessageInfo(long messageId, string time, long fromside, string fromname, string content, int state, int type)
    {	
    	this.messageId = messageId;
		this.time = time;
		// fromside goes into slot 2 as a boxed long, which is the exact type the getter's unboxing
		// cast requires.
		this.fromside = fromside;
		this.fromname = fromname;
		this.content = content;
		this.state = state;
		this.type = type;
        
    }
    
    public StMessageInfo()
    {
    }
	
	public void InitializeStruct()
	{
		fieldList = new Object[7];
		
		// messageId=long
		fieldList[0] = "long";
		// time=string
		fieldList[1] = "string";
		// fromside=long
		fieldList[2] = "long";
		// fromname=string
		fieldList[3] = "string";
		// content=string
		fieldList[4] = "string";
		// state=int
		fieldList[5] = "int";
		// type=int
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


    /// <summary>
    /// Empty switch, so null for every index.
    /// </summary>
    public IRemoteStruct CreateListValueST(int propIdx)
    {
        switch(propIdx)
        {
        }
        return null;
    }
    
		public long messageId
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
		
		public string time
		{
		  get
		  {
		    // time is held as a string with no parsing here; read before it is set, it gives the
		    // marker text "string".
		    return (string)fieldList[1];
		  }
		  set
		  {
		    getFieldList[1] = value;
		  }
		}
		
		public long fromside
		{
		  get
		  {
		    return (long)fieldList[2];
		  }
		  set
		  {
		    getFieldList[2] = value;
		  }
		}
		
		public string fromname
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
		
		public string content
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
		
		public int type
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
