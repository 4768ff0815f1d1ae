/*
 * Holds one vote option. Parse takes the selection flag from the caller and the option's vote
 * count from st.result.
 */
using UnityEngine;

public class VoteOptVO  {
    public int index;
    public string  content = string.Empty;
    public bool isSelect;
    public int votenum;
    public VoteOptVO()
    {
    }
    public static VoteOptVO Parse(StOption st,bool isselect)
    {
        return new VoteOptVO
        {
            index = st.index,
            content = st.content,
            isSelect = isselect,
            votenum = st.result
        };
    }
}
