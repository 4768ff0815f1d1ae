/// <summary>
/// Defines an empty message structure: the field array built on first getFieldList access has no
/// slots, and no index maps to a list element type.
/// </summary>
public class GS2CGetValidationBack : IRemoteStruct
{
    private object[] fieldList;
    public GS2CGetValidationBack()
    {
    }

    public void InitializeStruct()
    {
        fieldList = new object[0];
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
    
    
}
