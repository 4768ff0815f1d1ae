/*
 * Keeps two ints, id at slot 0 and num at slot 1, in an object array for IRemoteStruct that is
 * built on the first write.
 */
using System;

// Struct Properties
// id=int
// num=int

public class StItemInfo : IRemoteStruct
{
    private Object[] fieldList;

	

    public StItemInfo(int id, int num)
    {	
    	this.id = id;
		this.num = num;
        
    }
    
    public StItemInfo()
    {
    }
	
	public void InitializeStruct()
	{
		fieldList = new Object[2];
		
		// id=int
		fieldList[0] = "int";
		// num=int
		fieldList[1] = "int";
	}

    /// <summary>
    /// Calls InitializeStruct only while fieldList is null, so later accesses through this property
    /// keep existing values.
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
    
		public int id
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
		
		public int num
		{
		  get
		  {
		    // Needs a boxed int in slot 1; the placeholder "int" left there by InitializeStruct
		    // fails the cast.
		    return (int)fieldList[1];
		  }
		  set
		  {
		    getFieldList[1] = value;
		  }
		}
		
}
