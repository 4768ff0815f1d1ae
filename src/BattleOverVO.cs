/// <summary>
/// Holds one player's end-of-battle result, filled by Parse from a StBattleEndInfo record plus the
/// sex, team name and custom picture id the caller supplies.
/// </summary>
public class BattleOverVO {
	public int rank;
	public long roleId;
	public string nick = string.Empty;
	public long score;
	public int killnum;
	public long exp;
	public long coin;
	public string teamName = string.Empty;
	public int picId;
	public string diyPicId = string.Empty;
	public int sex;
	public int bgId = 1;

	public BattleOverVO() {
	}

	public static BattleOverVO Parse(StBattleEndInfo st, int sex, string teamname, string stcospic) {
		BattleOverVO vo = new BattleOverVO ();
		// A rank of -1 skips all copying, so the caller gets defaults: rank 0, empty strings and
		// bgId 1.
		if (st.rank != -1) {
			vo.rank = st.rank;
			vo.roleId = st.roleId;
			vo.nick = st.nickname;
			// An empty team name stays empty; any other is wrapped in brackets, so "Red" becomes
			// "[Red]".
			if (teamname == string.Empty) {
				vo.teamName = teamname;
			}else{
				vo.teamName = "["+teamname+"]";
			}
			vo.score = st.weightMax;
			vo.killnum = st.eat;
			vo.exp = st.exp;
			vo.coin = st.coin;
			vo.sex = sex;
			// picId -1 is kept; any other value is a key into StaticDataModel.mStaticBallDic, and
			// that entry's picId is stored.
			if (st.picId == -1) {
				vo.picId = st.picId;
			} else {
				vo.picId = StaticDataModel.mStaticBallDic[st.picId].picId;
			}
			vo.diyPicId= stcospic;
		}
		return vo;
	}
}
