/*
 * Holds another team's summary and its leader's details, copied field by field from
 * StOtherTeamInfo.
 */
using UnityEngine;

public class OtherTeamVO  {
    public long teamId;
    public long leaderId;
    public int leaderSex;
    public int picId;
    public int leaderLv;
    public int num;
    public int maxNum;
    public int monthRank;
    public int exp;
    public int expMax;
    public int tPicId;
    public int teamLv;
    public string teamname = string.Empty;
    public string leaderName = string.Empty;
    public string diyPicId = string.Empty;
    public string notice = string.Empty;
    public string tDiyPicId = string.Empty;
    public OtherTeamVO()
    {
    }
    public static OtherTeamVO Parse(StOtherTeamInfo st)
    {
        // picId takes diyPicId and diyPicId takes cosDiyPicId. tPicId is always -2, and the team
        // picture string comes from cosTeamPic.
        return new OtherTeamVO
        {
           teamId= st.teamId,
           teamname= st.teamname,
           leaderId= st.teamleader,
           leaderName= st.leaderName,
           leaderSex= st.leadersex,
           picId= st.diyPicId,
           diyPicId= st.cosDiyPicId,
           leaderLv= st.leaderLv,
           num= st.num,
           maxNum= st.maxNum,
           monthRank= st.monthRank,
           exp= st.exp,
           expMax= st.expMax,
           notice= st.notice,
           tPicId = -2,
           tDiyPicId = st.cosTeamPic,
           teamLv = st.teamLv,
        };
    }
}
