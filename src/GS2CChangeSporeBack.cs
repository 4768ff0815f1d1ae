/// <summary>
/// Describes a structure with no fields: InitializeStruct makes an empty object array, getFieldList
/// builds it on first access and returns it, and CreateListValueST gives null for every index.
/// </summary>
public class GS2CChangeSporeBack : IRemoteStruct
{
    private object[] fieldList;

    public GS2CChangeSporeBack()
    {
    }
    
    public void InitializeStruct()
    {
        fieldList = new object[]
        {          
        };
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
        switch (propIdx)
        {
        }
        return null;
    }

}
