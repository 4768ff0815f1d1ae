/// <summary>
/// Carries no fields. InitializeStruct builds an empty object array, getFieldList returns it with
/// length zero, and CreateListValueST returns null for every index.
/// </summary>
public class GS2CGetTeamTaskRewardBack : IRemoteStruct
{
    private object[] fieldList;
    public GS2CGetTeamTaskRewardBack()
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
