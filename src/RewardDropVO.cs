using Game.FrameWork.Core;
using UnityEngine;

public class RewardDropVO
{
    public int type;
    public int id;
    public int num;
    public bool isShow;
    public bool isFirst;

    public RewardDropVO()
    {

    }

    /// <summary>
    /// Only type 0 rewards start visible; every other type starts hidden.
    /// </summary>
    public static RewardDropVO Parse(StMagicBoxInfo st)
    {
        RewardDropVO vo = new RewardDropVO();
        vo.type = st.type;
        vo.id = st.id;
        vo.num = st.num;
        if (vo.type == 0)
            vo.isShow = true;
        else
            vo.isShow = false;

        return vo;
    }
}
