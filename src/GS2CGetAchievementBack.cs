/*
 * Holds one list of StAchievementInfo in slot 0 of an object array that is built lazily. The
 * setter builds the array through getFieldList, and CreateListValueST gives new list elements for
 * that slot.
 */
using System.Collections.Generic;

public class GS2CGetAchievementBack : IRemoteStruct
{
    private object[] fieldList;

    public GS2CGetAchievementBack(List<StAchievementInfo> achievementInfo)
    {
        this.achievementInfo = achievementInfo;
    }

    //for C# serialize
    public GS2CGetAchievementBack()
    {
    }

    public void InitializeStruct()
    {
        fieldList = new object[]
        {
            new List<StAchievementInfo>(),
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
            // Slot 0 is the only slot, so index 0 yields a new StAchievementInfo and any other
            // index returns null.
            case 0:
                return new StAchievementInfo();
        }
        return null;
    }

    public List<StAchievementInfo> achievementInfo
    {
        get { return (List<StAchievementInfo>)fieldList[0]; }
        set { getFieldList[0] = value; }
    }
}
