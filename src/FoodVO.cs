/// <summary>
/// Copies a food item's id and short x, y position from a StFood record.
/// </summary>
public class FoodVO {
	public int id;
	public short x;
	public short y;
	
	public FoodVO() {
	}
	
	public static FoodVO Parse(StFood st) {
		FoodVO fvo = new FoodVO ();
		fvo.id = st.id;
		fvo.x = st.x;
		fvo.y = st.y;
		return fvo;
	}
}
