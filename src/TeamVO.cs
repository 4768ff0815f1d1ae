/// <summary>
/// A team list row built by two Parse overloads, which copy the same shared fields and set picId to
/// -2. teamleader maps to captainId and teamname to teamName. m_type records which overload built
/// the row.
/// </summary>
public class TeamVO
{
    public long id = 0;
    public string teamName = string.Empty;
    public string captainName = string.Empty;

    public long captainId = 0;
    public int maxnum = 0;
    public int curnum = 0;
    public int state = 0;
    public int rank = 0;
    public int exp = 0;
    public int monthExp = 0;
    public teamRankType m_type = teamRankType.all;
    public int picId = 0;
    public int lv = 0;
    public string diyPicId = string.Empty;
    public TeamVO()
	{
		
	}

    public static TeamVO Parse(StTeam st)
    {
        return new TeamVO()
        {
            id = st.teamId,
            teamName = st.teamname,
            captainName=st.leaderName,
            captainId=st.teamleader,
            curnum=st.num,
            maxnum=st.maxNum,
            state=st.state,
            rank=st.rank,
            exp=st.exp,
            m_type=teamRankType.all,
            picId=-2,
            diyPicId=st.cosTeamPic,
            lv=st.teamLv,
        };
    }

    /// <summary>
    /// The only overload that fills monthExp. Rows from StTeam keep a monthExp of 0.
    /// </summary>
    public static TeamVO Parse(StTeamMonthRank st)
    {
        return new TeamVO()
        {
            id = st.teamId,
            teamName = st.teamname,
            captainName = st.leaderName,
            captainId = st.teamleader,
            curnum = st.num,
            maxnum = st.maxNum,
            state = st.state,
            rank = st.rank,
            exp = st.exp,
            monthExp = st.monthExp,
            m_type = teamRankType.month,
            picId = -2,
            diyPicId = st.cosTeamPic,
            lv = st.teamLv,
        };
    }
}
