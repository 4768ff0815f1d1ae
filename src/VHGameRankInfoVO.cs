/*
 * Rank row from StVHGameRankInfo; killNum is taken from the record's size field.
 */
using UnityEngine;

public class VHGameRankInfoVO {
	public long id;
	public int killNum;

	public VHGameRankInfoVO() {
	}

	public static VHGameRankInfoVO Parse(StVHGameRankInfo st){
		VHGameRankInfoVO vo = new VHGameRankInfoVO ();
		vo.id = st.id;
		vo.killNum = st.size;
		return vo;
	}
}
