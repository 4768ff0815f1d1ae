/*
 * Group member display data from StGroupRoleInfo plus a separate custom picture id; picId -1 is
 * kept, others map through StaticDataModel.mStaticBallDic, isTeam starts false and m_t_avatar is
 * not set here.
 */
using UnityEngine;

public class TeamBattleVO {
	public long roleId;
	public int picId;
	public string diyPicId = string.Empty;
	public string name = string.Empty;
	public int lv;
	public int groupstate;
	public UITexture m_t_avatar;
	public bool isTeam;
	public long teamId;

	public TeamBattleVO() {
	}

	public static TeamBattleVO Parse(StGroupRoleInfo st, string stcospic){
		TeamBattleVO vo = new TeamBattleVO ();
		vo.roleId = st.roleId;
		if (st.picId == -1) {
			vo.picId = st.picId;
		} else {
			vo.picId = StaticDataModel.mStaticBallDic [st.picId].picId;
		}
		vo.diyPicId = stcospic;
		vo.name = st.nickname;
		vo.lv = st.lv;
		vo.groupstate = st.leaderState;
		vo.isTeam = false;
		vo.teamId = st.teamId;
		return vo;
	}
}
