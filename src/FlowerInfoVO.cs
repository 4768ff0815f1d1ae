/*
 * Holds one flower sender's entry from StSendFlowerInfo. picId takes diyPicId and diyPicId takes
 * cosDiyPicId. Parse leaves roomType and state at their default of 0.
 */
using UnityEngine;

public class FlowerInfoVO  {
    public long roleId;
    public int picId;
    public int count;
    public int lv;
    public int sex;
    public int roomType;
    public int state;
    public string nick = string.Empty;
    public string diyPicId = string.Empty;
    public FlowerInfoVO()
    {
    }

    public static FlowerInfoVO Parse(StSendFlowerInfo st)
    {
        return new FlowerInfoVO
        {
            roleId = st.roleId,
            nick = st.nickname,
            picId = st.diyPicId,
            diyPicId = st.cosDiyPicId,
            count = st.count,
            lv = st.lv,
            sex = st.sex,
        };
    }
}
