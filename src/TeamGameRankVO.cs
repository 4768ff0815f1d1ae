/*
 * Team rank entry; nick is the teamname entry at index id in StaticDataModel.mStaticTeamDic entry
 * 1, so id must be in range.
 */
using UnityEngine;

public class TeamGameRankVO {
	public int id;
	public string nick = string.Empty;
	public int size;

	public TeamGameRankVO() {
	}

	public static TeamGameRankVO Parse(StGameRankInfo st) {
		TeamGameRankVO vo = new TeamGameRankVO ();
		vo.id = st.id;
		vo.size = st.size;
		var str =  StaticDataModel.mStaticTeamDic [1].teamname;
		var intst = st.id;
		vo.nick = str [(int)intst];
		return vo;
	}
}
