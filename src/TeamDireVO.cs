/*
 * Role direction from StAngle; angles above 360 are clamped, so 400 becomes 360.
 */
using UnityEngine;

public class TeamDireVO {
	public long roleId;
	public int angle;

	public TeamDireVO() {
	}

	public static TeamDireVO Parse(StAngle st) {
		TeamDireVO vo = new TeamDireVO ();
		vo.roleId = st.roleId;
		vo.angle = st.angle;
		vo.angle = vo.angle > 360 ? 360 : vo.angle;
		return vo;
	}
}
