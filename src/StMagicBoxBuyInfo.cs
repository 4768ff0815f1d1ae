/*
 * Stores three ints, type, buyCount and freeNum, at slots 0, 1 and 2 of a lazily built object
 * array exposed through IRemoteStruct.
 */
using System;

// Struct Properties
// type=int
// buyCount=int
// freeNum=int

public class StMagicBoxBuyInfo : IRemoteStruct
{
    private Object[] fieldList;

	

    public StMagicBoxBuyInfo(int type, int buyCount, int freeNum)
    {	
    	this.type = type;
		this.buyCount = buyCount;
		this.freeNum = freeNum;
        
    }
    
    public StMagicBoxBuyInfo()
    {
    }
	
	/// <summary>
	/// Fills each slot with the text "int" as a type marker, and the setters later replace these
	/// with boxed values.
	/// </summary>
	public void InitializeStruct()
	{
		fieldList = new Object[3];
		
		// type=int
		fieldList[0] = "int";
		// buyCount=int
		fieldList[1] = "int";
		// freeNum=int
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
		
		public int buyCount
		{
		  get
		  {
		    // Reading buyCount before it is set throws InvalidCastException, since slot 1 still
		    // holds the marker text.
		    return (int)fieldList[1];
		  }
		  set
		  {
		    getFieldList[1] = value;
		  }
		}
		
		public int freeNum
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
		
}
