/// <summary>
/// Holds one string, sign, in slot 0 of an object array that is built lazily. Setting sign goes
/// through getFieldList, which builds the array first.
/// </summary>
public class GS2CGetAdvertisementSignBack : IRemoteStruct
{
    private object[] fieldList;

    public GS2CGetAdvertisementSignBack(string sign)
    {
        this.sign = sign;
    }

    //for C# serialize
    public GS2CGetAdvertisementSignBack()
    {
    }

    public void InitializeStruct()
    {
        fieldList = new object[]
        {
            "string",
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

    public string sign
    {
        // Reading sign first throws because fieldList is still null; after InitializeStruct alone,
        // it returns the text "string".
        get { return (string)fieldList[0]; }
        set { getFieldList[0] = value; }
    }
}
