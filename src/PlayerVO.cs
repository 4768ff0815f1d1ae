/// <summary>
/// Holds a player's identity and display data copied from StPlayer, with the tail id given by the
/// caller; Parse leaves nextX and nextY at 0.
/// </summary>
public class PlayerVO {
	public long playerId;
	public int equipId;
	public int avatarId;
	public int tailId;
	public string nick = string.Empty;
	public string teamId = string.Empty;
	public string teamName = string.Empty;
	public string city = string.Empty;
	public string country_id = string.Empty;
	public float nextX;
	public float nextY;
	public float lastSortTick;

	public PlayerVO() {
	}

	public static PlayerVO Parse(StPlayer st,int tId){
		PlayerVO vo = new PlayerVO ();
		vo.playerId = st.roleId;
		vo.nick = st.nickname;
		vo.teamId = st.teamId;
		vo.equipId = st.equipId;
		vo.avatarId = st.picId;
		vo.teamName = st.teamName;
		vo.city = st.addr;
		vo.country_id = st.country;

		vo.tailId = tId;
		vo.lastSortTick = 0f;
		return vo;
	}

	/// <summary>
	/// Sorts spores by radius, largest first; it never returns 0, so equal radii give 1.
	/// </summary>
	public static int sortRDesc(SporeMoveVO a, SporeMoveVO b) {
		if (a.r > b.r) {
			return -1;
		}else {
			return 1;
		}
	}
}
