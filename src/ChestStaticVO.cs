/// <summary>
/// One magic box row.
/// </summary>
public class ChestStaticVO
{
	public int id;
	public string name = string.Empty;
	public string desc = string.Empty;
	public int icon;
	public int price;
	public int type;

	public ChestStaticVO()
	{

	}

	public static ChestStaticVO Parse(CSVReader csv, int i)
	{
		ChestStaticVO vo = new ChestStaticVO();
		// Only id must parse or Parse throws; icon, price and type use TryParse and fall to 0 on
		// text that does not parse.
		vo.id = int.Parse(csv.GetTableValue(i, "id"));
		// name and desc take the cell text as it is, with no parsing.
		vo.name = csv.GetTableValue(i, "name");
		vo.desc = csv.GetTableValue(i, "desc");
		int.TryParse(csv.GetTableValue(i, "icon"), out vo.icon);
		int.TryParse(csv.GetTableValue(i, "price"), out vo.price);
		int.TryParse(csv.GetTableValue(i, "type"), out vo.type);

		return vo;
	}
}
