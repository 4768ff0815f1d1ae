/*
 * Maps the player's season info into a SeasonVO and joins the season table entry for its title.
 * seasonTitle must be a key of mStaticSeasonDic.
 */
using UnityEngine;

public class SeasonVO  {
    public int id;
    public int jifen;
    public int rank;
    public int seasoncount;
    public SeasonStaticVO localvo = new SeasonStaticVO();
    public SeasonVO()
    {
    }

    public static SeasonVO Parse(StSeasonInfo st)
    {
        SeasonVO vo1 = new SeasonVO();
        vo1.id = st.seasonTitle;
        vo1.jifen = st.seasonScore;
        vo1.rank = st.seasonRank;
        vo1.seasoncount = st.seasonCount;
        vo1.localvo = StaticDataModel.mStaticSeasonDic[vo1.id];
        return vo1;
    }
}
