/*
 * Holds skill state from StSkillInfo; only type 0 stamps timeTick with Time.realtimeSinceStartup,
 * and Parse does not set time.
 */
using UnityEngine;
public class SkillInfoVO {
	public int ballId;
	public int skillId;
	public int time;
	public int type;
	public float timeTick;

	public SkillInfoVO() {
	}

	public static SkillInfoVO Parse(StSkillInfo st) {
		SkillInfoVO vo = new SkillInfoVO ();
		vo.ballId = st.ballId;
		vo.skillId = st.skillId;
		vo.type = st.type;
		if (vo.type == 0) {
			vo.timeTick = Time.realtimeSinceStartup;
		}
		return vo;
	}
}
