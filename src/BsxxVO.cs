/*
 * Holds one battle record row copied from StBattleInfo. tz takes weightMax and eatedNum takes
 * killPlayerNum.
 */
using UnityEngine;

public class BsxxVO  {
    public int roomType;
    public int rank;
    public int tz;
    public int eatedNum;
    public string nick = string.Empty;
    public BsxxVO()
    {
    }
    public static BsxxVO Parse(StBattleInfo st)
    {
        return new BsxxVO
        {
            nick = st.nickname,
            roomType = st.battlestyle,
            rank = st.rank,
            tz = st.weightMax,
            eatedNum = st.killPlayerNum
        };
    }
}
