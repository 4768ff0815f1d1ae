/*
 * Joins an achievement's progress and state from the server with its static definition. The id
 * must be a key of mStaticAchievementDic, and that entry replaces the default localvo.
 */
using UnityEngine;

public class AchievementVO  {
    public int id;
    public int num;
    public int state;
    public AchievementStaticVO localvo = new AchievementStaticVO();
    public AchievementVO()
    {
    }
    public static AchievementVO Parse(StAchievementInfo st)
    {
        AchievementVO vo1 = new AchievementVO();
        vo1.id = st.id;
        vo1.num = st.num;
        vo1.state = st.state;
        vo1.localvo = StaticDataModel.mStaticAchievementDic[vo1.id];
        return vo1;
    }
}
