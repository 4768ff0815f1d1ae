/// <summary>
/// One item shop row.
/// </summary>
public class ItemShopStaticVO
{
	public int id;
	public string name = string.Empty;
	public string desc = string.Empty;
	public int type;
	public int costType;
	public int price;

	public ItemShopStaticVO()
	{

	}

	/// <summary>
	/// Builds row i. id uses int.Parse, so a blank or non-numeric id throws; type, costType and
	/// price use TryParse and fall back to 0 on a bad cell.
	/// </summary>
	public static ItemShopStaticVO Parse(CSVReader csv, int i)
	{
		ItemShopStaticVO vo = new ItemShopStaticVO();
		vo.id = int.Parse(csv.GetTableValue(i, "id"));
		vo.name = csv.GetTableValue(i, "name");
		vo.desc = csv.GetTableValue(i, "desc");
		int.TryParse(csv.GetTableValue(i, "type"), out vo.type);
		int.TryParse(csv.GetTableValue(i, "costType"), out vo.costType);
		int.TryParse(csv.GetTableValue(i, "price"), out vo.price);

		return vo;
	}
}
