/*
 * Holds one flower ranking row from StSendFlowerRank, mapped like FlowerInfoVO. picId comes from
 * diyPicId and diyPicId comes from cosDiyPicId.
 */
using UnityEngine;

public class FlowerRankVO  {
    public long roleId;
    public int picId;
    public int count;
    public int lv;
    public int sex;
    public string nick = string.Empty;
    public string diyPicId = string.Empty;
    public FlowerRankVO()
    {
    }
    public static FlowerRankVO Parse(StSendFlowerRank st)
    {
       return new FlowerRankVO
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
