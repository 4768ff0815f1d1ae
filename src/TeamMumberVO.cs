/// <summary>
/// A team member row built by one of two Parse overloads, which copy identity fields and tag the
/// row with a teamNumberType. Fields an overload does not set keep their defaults. isShowOut and
/// isSetFDZ are never set by either overload.
/// </summary>
public class TeamMumberVO
{
    public long roleId = 0;
    public string nick = string.Empty;
    public int lv = 0;
    public int sex = 0;
    public int roomType = 0;
    public int state = 0;
    public int teamjob = 0;
    public bool isShowOut = false;
    public bool isSetFDZ = false;
    public int picId = 0;
    public string diyPicId = string.Empty;
    public int exp = 0;
    public int rank = 0;
    public int dayAddExp = 0;
    public teamNumberType type = teamNumberType.all;
    public TeamMumberVO()
    {

    }


    /// <summary>
    /// Copies exp and maps position to teamjob, setting the type to all. dayAddExp stays 0.
    /// </summary>
    public static TeamMumberVO Parse(StTeamRoleRank st)
    { 
        TeamMumberVO vo = new TeamMumberVO();
        vo.roleId = st.roleId;
        vo.nick = st.nickname;
        vo.picId = st.diyPicId;
        vo.diyPicId = st.cosDiyPicId;
        vo.exp = st.exp;
        vo.rank = st.rank;
        vo.teamjob = st.position;
        vo.type = teamNumberType.all;
        vo.sex = st.sex;
        vo.lv = st.lv;
        vo.roomType = st.roomType;
        vo.state = st.state;
        return vo;
    }


    /// <summary>
    /// Maps count to dayAddExp and teamState to teamjob, setting the type to daily. exp stays 0.
    /// </summary>
    public static TeamMumberVO Parse(StTeamRank st)
    {
        TeamMumberVO vo = new TeamMumberVO();
        vo.roleId = st.roleId;
        vo.nick = st.nickname;
        vo.lv = st.lv;
        vo.picId = st.diyPicId;
        vo.diyPicId = st.cosDiyPicId;
        vo.sex = st.sex;
        vo.rank = st.rank;
        vo.dayAddExp = st.count;
        vo.teamjob = st.teamState;
        vo.type = teamNumberType.daily;
        vo.roomType = st.roomType;
        vo.state = st.state;

        return vo;
    }
	
}
