/*
 * Holds one player's game record row from StGameRecord. kill takes devour, picId takes diyPicId
 * and diyPicId takes cosDiyPicId. Parse leaves sex at 0.
 */
using UnityEngine;

public class GameRecordVO  {
    public long roleId;
    public int picId;
    public int rank;
    public int weight;
    public int kill;
    public int sex;
    public string diyPicId = string.Empty;
    public string nickname = string.Empty;
    public GameRecordVO()
    {
    }
    public static GameRecordVO Parse(StGameRecord st)
    {
        return new GameRecordVO 
        {
            roleId = st.roleId,
            picId = st.diyPicId,
            nickname = st.nickname,
            rank = st.rank,
            weight = st.weight,
            kill = st.devour,
            diyPicId = st.cosDiyPicId,
        };
    }
}
