/*
 * Builds a vote's detail view from the server reply, with one VoteOptVO per option in reply order.
 */
using System.Collections.Generic;
using UnityEngine;

public class VoteInfoVO  {
    public long id;
    public bool isVoted;
    public bool isOver;
    public string title = string.Empty;
    public string content = string.Empty;
    public int lastVote = -1;
    public List<VoteOptVO> optlist = new List<VoteOptVO>();
    public VoteInfoVO()
    {
    }
    public static VoteInfoVO Parse(GS2CGetVoteInfoBack st)
    {
        VoteInfoVO vo = new VoteInfoVO();
        vo.id = st.id;
        vo.title = st.title;
        vo.content = st.content;
        vo.isVoted = st.state == 0 ? false : true;
        // isOver is true when closeState is 0.
        vo.isOver = st.closeState == 0 ? true : false;
        vo.lastVote = st.result;
        vo.optlist.Clear();
        for (int i = 0; i < st.optionContent.Count; i++)
        {
            bool isSelect = false;
            StOption op = st.optionContent[i];
            // An option is selected only when state is exactly 1 and its index equals result.
            // Other nonzero states make isVoted true but select nothing. Example: state 1 with
            // result 2 marks the option whose index is 2.
            if (st.state == 1)
            {
                if (op.index == st.result)
                {
                    isSelect = true;
                }
            }
            VoteOptVO voo = VoteOptVO.Parse(op, isSelect);
            vo.optlist.Add(voo);
        }
        return vo;
    }
}
