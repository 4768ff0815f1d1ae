/// <summary>
/// Converts bullet records into one id, position and icon object; the StBullet form carries no
/// icon, so icon stays -1.
/// </summary>
public class BulletVO {
	public int id;
	public short x;
	public short y;
	public short icon = -1;

	public BulletVO() {
	}

	public static BulletVO Parse(StBullet st) {
		BulletVO bvo = new BulletVO ();
		bvo.id = st.id;
		bvo.x = st.x;
		bvo.y = st.y;
		bvo.icon = -1;
		return bvo;
	}

	public static BulletVO Parse(StBulletNew st) {
		BulletVO bvo = new BulletVO ();
		bvo.id = st.id;
		bvo.x = st.x;
		bvo.y = st.y;
		bvo.icon = st.icon;
		return bvo;
	}
}
