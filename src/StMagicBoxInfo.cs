/*
 * Holds three ints, type, id and num, in a three-slot object array for IRemoteStruct; StMailInfo
 * uses this type as the element of its attachment list.
 */
using System;

// Struct Properties
// type=int
// id=int
// num=int

public class StMagicBoxInfo : IRemoteStruct
{
    private Object[] fieldList;

	

    public StMagicBoxInfo(int type, int id, int num)
    {	
    	this.type = type;
		this.id = id;
		this.num = num;
        
    }
    
    public StMagicBoxInfo()
    {
    }
	
	public void InitializeStruct()
	{
		fieldList = new Object[3];
		
		// type=int
		fieldList[0] = "int";
		// id=int
		fieldList[1] = "int";
		// num=int
		fieldList[2] = "int";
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
    /// Returns null for every index, since none of the three slots holds a list.
    /// </summary>
    public IRemoteStruct CreateListValueST(int propIdx)
    {
        switch(propIdx)
        {
        }
        return null;
    }
    
		public int type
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
		
		public int id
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
		
		public int num
		{
		  get
		  {
		    // Getters read fieldList directly, so on a fresh parameterless instance this throws
		    // NullReferenceException until a write creates the array.
		    return (int)fieldList[2];
		  }
		  set
		  {
		    getFieldList[2] = value;
		  }
		}
		
}
