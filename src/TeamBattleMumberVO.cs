/// <summary>
/// Team member entry from StAllow; picId -1 is kept, others map through
/// StaticDataModel.mStaticBallDic, type comes from social and hf from friendState.
/// </summary>
public class TeamBattleMumberVO {
	public long roleId;
	public int picId;
	public string nick = string.Empty;
	public string diyPicId = string.Empty;
	public int lv;
	public int type;
	public int state;
	public bool isSelect;
	public int hf;

	public TeamBattleMumberVO() {
	}

	public static TeamBattleMumberVO Parse(StAllow st) {
		TeamBattleMumberVO vo = new TeamBattleMumberVO ();
		vo.roleId = st.roleId;
		vo.nick = st.nickname;
		if (st.picId == -1) {
			vo.picId = st.picId;
		} else {
			vo.picId = StaticDataModel.mStaticBallDic [st.picId].picId;
		}
		vo.diyPicId = st.cosDiyPic;
		vo.lv = st.lv;
		vo.type = st.social;
		vo.state = st.state;
		vo.hf = st.friendState;
		return vo;
	}
}
