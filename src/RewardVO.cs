/*
 * Holds a reward's id, type and amount, copied from StReward.
 */
using UnityEngine;

public class RewardVO  {
    public int id;
    public int type;
    public int num;
    public RewardVO()
    {
    }
    public static RewardVO Parse(StReward st)
    {
        return new RewardVO
        {
            id = st.id,
            type = st.type,
            num = st.num
        };
    }
}
