/*
 * Builds one season ranking row from either of two rank messages. It joins the season table entry
 * for the row's title and the score of the next title.
 */
using UnityEngine;

public class SeasonRankVO  {
    public long roleId;
    public int rank;
    public int roomType;
    public int state;
    public int picId;
    public int jifen;//排行榜才有
    public int seasonId;
    public int sex;
    public int nextjifen;
    public int addcount;
    public string nick = string.Empty;
    public string diyPicId = string.Empty;
    public SeasonStaticVO localvo = new SeasonStaticVO();
    public SeasonRankVO()
    {
    }

    /// <summary>
    /// st.title must be a key of mStaticSeasonDic. addcount is 0 here because this overload reads
    /// no count.
    /// </summary>
    public static SeasonRankVO Parse(StSeasonRank st)
    {
        SeasonRankVO vo = new SeasonRankVO();
        vo.roleId = st.roleId;
        vo.rank = st.rank;
        vo.nick = st.nickname;
        vo.roomType = st.roomType;
        vo.state = st.state;
        vo.picId = st.diyPicId;
        vo.diyPicId = st.cosDiyPicId;
        vo.jifen = st.score;
        vo.seasonId = st.title;
        vo.sex = st.sex;
        vo.localvo = StaticDataModel.mStaticSeasonDic[st.title];
        // Example: title 3 gives nextjifen equal to the score of title 4. For the last title in
        // the table, nextjifen is -1.
        if (StaticDataModel.mStaticSeasonDic.ContainsKey(st.title + 1))
        {
            vo.nextjifen = StaticDataModel.mStaticSeasonDic[st.title + 1].score;
        }
        else
        {
            vo.nextjifen = -1;
        }
        vo.addcount = 0;
        return vo;
    }
    /// <summary>
    /// Same as the StSeasonRank overload, except that addcount comes from st.count.
    /// </summary>
    public static SeasonRankVO Parse(StIncreaseRank st)
    {
        SeasonRankVO vo = new SeasonRankVO();
        vo.roleId = st.roleId;
        vo.rank = st.rank;
        vo.nick = st.nickname;
        vo.roomType = st.roomType;
        vo.state = st.state;
        vo.picId = st.diyPicId;
        vo.diyPicId = st.cosDiyPicId;
        vo.jifen = st.score;
        vo.seasonId = st.title;
        vo.sex = st.sex;
        vo.addcount = st.count;
        vo.localvo = StaticDataModel.mStaticSeasonDic[st.title];
        if (StaticDataModel.mStaticSeasonDic.ContainsKey(st.title + 1))
        {
            vo.nextjifen = StaticDataModel.mStaticSeasonDic[st.title + 1].score;
        }
        else
        {
            vo.nextjifen = -1;
        }
        return vo;
    }

}
