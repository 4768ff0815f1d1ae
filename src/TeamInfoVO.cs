/// <summary>
/// Holds team display data that Parse copies from an StTeamInterface, plus a few derived fields.
/// picId is always -2 after Parse. job, like any field Parse does not touch, keeps its default.
/// </summary>
public class TeamInfoVO
{
    public string name = string.Empty;
    public int lv = 0;
    public string leaderName = string.Empty;
    public int rank = 0;
    public int exp = 0;
    public int maxExp = 0;
    public int picId = 0;
    public string teamNum=string.Empty;
   public  string teamNotice=string.Empty;
   public int state=0;
   public string diyPicId = string.Empty;
   public string diyBeixuanPicId = string.Empty;
   public int uploadnum = 0;



   public int monthExp = 0;
   public int monthRank = 0;

   public int jrgx = 0;
   public int gxb = 0;

   public int teamApplyState = -1;

   public int job = 0;

    public TeamInfoVO()
    {

    }

    public static TeamInfoVO Parse(StTeamInterface st)
    {

        TeamInfoVO vo = new TeamInfoVO();
        vo.lv = st.teamLevel;
        vo.name = st.teamName;
        vo.rank = st.teamRank;
        vo.exp = st.teamExp;
        vo.leaderName = st.leaderName;
        vo.teamNum = st.teamNum;
        vo.teamNotice = st.teamNotice;
        vo.diyPicId = st.cosTeamPic;
        vo.diyBeixuanPicId = st.beixuanTeamPic;
        vo.picId = -2;
        vo.state = st.state;
        // maxExp is the exp of the next level's entry, or -1 when there is none. For example, a
        // level-5 team looks up key 6.
        if (StaticDataModel.mStaticTeamGrowDic.ContainsKey(st.teamLevel + 1))
        {
            vo.maxExp = StaticDataModel.mStaticTeamGrowDic[st.teamLevel + 1].exp;
        }
        else
        {
            vo.maxExp = -1;
        }
        // An auditCount of 1 gives 1, and an auditCount above 2 gives a negative number.
        vo.uploadnum = 2 - st.auditCount;


        vo.monthExp = st.teamMonthExp;
        vo.monthRank = st.teamMonthRank;
        vo.jrgx = st.dailyExp;
        vo.gxb = st.teamCoin;


        vo.teamApplyState = st.applyState;
       
        return vo;
    }

}
