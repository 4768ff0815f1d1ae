/*
 * Holds a ball's position and radius; both Parse overloads fill the passed object in place and
 * return it, and only the StNewBall form sets playerId.
 */
using UnityEngine;

public class SporeMoveVO {
	public int id;
	public long playerId;
	public short x;
	public short y;
	public short r;
	public bool isSelf;
	public bool isShowTail;

	public SporeMoveVO() {
	}

	public static SporeMoveVO Parse(SporeMoveVO smo, StChangeBall st) {
		smo.id = st.id;
		smo.x = st.x;
		smo.y = st.y;
		smo.r = st.radius;
		return smo;
	}

	public static SporeMoveVO Parse(SporeMoveVO smo, StNewBall st) {
		smo.id = st.id;
		smo.playerId = st.roleId;
		smo.x = st.x;
		smo.y = st.y;
		smo.r = st.radius;
		return smo;
	}
}
