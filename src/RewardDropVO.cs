/*
 * Builds reward entries from a server magic box record or from a static table string.
 */
using Game.FrameWork.Core;
using UnityEngine;
using System.Collections.Generic;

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

    public static RewardDropVO Parse(StMagicBoxInfo st)
    {
        RewardDropVO vo = new RewardDropVO();
        vo.type = st.type;
        vo.id = st.id;
        vo.num = st.num;
        // Only type 0 is shown by default; isFirst is left false.
        if (vo.type == 0)
            vo.isShow = true;
        else
            vo.isShow = false;

        return vo;
    }

    /// <summary>
    /// A static table's reward column: "type,id,num" entries joined by ';', as in the achievement
    /// table's reward column.
    /// </summary>
    public static List<RewardDropVO> ParseList(string str)
    {
        List<RewardDropVO> list = new List<RewardDropVO>();
        // Empty pieces, such as the one after a trailing ';', are skipped, so "1,100,5;2,7,1;"
        // yields two entries: (1,100,5) and (2,7,1).
        foreach (string item in str.Split(';'))
        {
            if (item != string.Empty)
            {
                // Each entry needs at least three integer fields. Fewer throws
                // IndexOutOfRangeException, a non-integer throws FormatException, and extra fields
                // are ignored. isShow and isFirst stay false.
                string[] subs = item.Split(',');
                RewardDropVO vo = new RewardDropVO();
                vo.type = int.Parse(subs[0]);
                vo.id = int.Parse(subs[1]);
                vo.num = int.Parse(subs[2]);
                list.Add(vo);
            }
        }
        return list;
    }
}
