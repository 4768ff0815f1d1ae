/*
 * Builds one row of a like ranking from StIncreaseRank, the same message that SeasonRankVO reads.
 */
using UnityEngine;

public class ZanRankVO  {
    public long roleId;
    public int rank;
    public int roomType;
    public int state;
    public int picId;
    public int count;
    public int sex;
    public int add;
    public string nick = string.Empty;
    public string diyPicId = string.Empty;
    public ZanRankVO()
    {
    }
    /// <summary>
    /// count takes the message's score and add takes its count, so the two names are swapped
    /// relative to the message fields.
    /// </summary>
    public static ZanRankVO Parse(StIncreaseRank st)
    {
        return new ZanRankVO
        {
            roleId = st.roleId,
            rank = st.rank,
            nick = st.nickname,
            roomType = st.roomType,
            state = st.state,
            picId = st.diyPicId,
            diyPicId = st.cosDiyPicId,
            count = st.score,
            sex = st.sex,
            add = st.count,
        };
    }
}
