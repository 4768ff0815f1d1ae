/// <summary>
/// Holds one StRecipt value, exposed as product, in slot 0 of an object array that getFieldList
/// creates on first access.
/// </summary>
public class GS2CIAPVerifyOrderBack : IRemoteStruct
{
    private object[] fieldList;
    public GS2CIAPVerifyOrderBack(StRecipt product)
    {
        this.product = product;
    }

    public GS2CIAPVerifyOrderBack()
    {
    }

    public void InitializeStruct()
    {
        fieldList = new object[1];
        // The slot starts as an empty StRecipt, so product is non-null once initialized. It is not
        // a list, so CreateListValueST returns null for all indexes.
        fieldList[0] = new StRecipt();
    }


    public object[] getFieldList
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
        switch (propIdx) {
        
        }
        return null;
    }
    
    

    public StRecipt product
    {
        get
        {
            return (StRecipt)fieldList[0];
        }
        set
        {
            getFieldList[0] = value;
        }
    }
}
