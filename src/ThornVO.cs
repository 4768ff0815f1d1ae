/// <summary>
/// Trap obstacle copied from StTrap: id, short x, y position and radius.
/// </summary>
public class ThornVO {
	public int id;
	public short x;
	public short y;
	public short r;

	public ThornVO() {
	}

	public static ThornVO Parse(StTrap st) {
		ThornVO tvo = new ThornVO ();
		tvo.id = st.id;
		tvo.x = st.x;
		tvo.y = st.y;
		tvo.r = st.radius;
		return tvo;
	}
}
