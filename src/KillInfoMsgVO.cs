/*
 * Builds a kill message from StKillInfo, taking its text from StaticDataModel.mStaticKillInfoDic
 * by infoId.
 */
using UnityEngine;

public class KillInfoMsgVO {
	public int infoId;
	public long huntId;
	public long deadId;
	public string content = string.Empty;

	public KillInfoMsgVO() {
	}

	public static KillInfoMsgVO Parse(StKillInfo st){
		KillInfoMsgVO vo = new KillInfoMsgVO ();
		vo.infoId = st.infoId;
		vo.huntId = st.huntId;
		vo.deadId = st.deadId;
		vo.content = StaticDataModel.mStaticKillInfoDic [st.infoId];
		return vo;
	}
}
