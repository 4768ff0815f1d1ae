/// <summary>
/// Holds an int appId and two strings, bucketName and speakBucketName, in slots 0 to 2 of an object
/// array that is built lazily. The constructor's setters build the array and then fill each slot.
/// </summary>
public class GS2CGameInitBack : IRemoteStruct
{
    private object[] fieldList;

    public GS2CGameInitBack(int appId, string bucketName, string speakBucketName)
    {
        this.appId = appId;
	    this.bucketName = bucketName;
	    this.speakBucketName = speakBucketName;
    }

    //for C# serialize
    public GS2CGameInitBack()
    {
    }

    public void InitializeStruct()
    {
        // Each slot starts as a type-name string; these are replaced once values are set.
        fieldList = new object[]
        {
            "int",
			"string",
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

    public int appId
    {
        // Reads fieldList directly, so appId must be set before this cast can succeed.
        get { return (int)fieldList[0]; }
        set { getFieldList[0] = value; }
    }
	public string bucketName
    {
        get { return (string)fieldList[1]; }
        set { getFieldList[1] = value; }
    }
	public string speakBucketName
    {
        get { return (string)fieldList[2]; }
        set { getFieldList[2] = value; }
    }
}
