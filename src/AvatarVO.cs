/*
 * Describes one ball avatar. Parse ties an id to its ball table entry and starts it as not owned,
 * and RoleVO.ParseHead later fills in ownership, day, count and star data.
 */
using UnityEngine;

public class AvatarVO  {
    public int id;
    public BallSaticVO local;
    public bool isGet;
    public int lastDay;
    public int lastCount;
    public int gettype;
    public int jindu;
    public bool isShowJindu;
    public bool isHeCheng;
    public bool isGetBase;
    public int maxGetStar;
    public AvatarVO()
    {
    }

    public static AvatarVO Parse(int id)
    {
        AvatarVO vo = new AvatarVO();
        vo.id = id;
        // The id must be a key of mStaticBallDic, because the indexer is used without a
        // ContainsKey check.
        vo.local = StaticDataModel.mStaticBallDic[vo.id];
        vo.isGet = false;
        vo.isHeCheng = false;
        return vo;
    }
}
