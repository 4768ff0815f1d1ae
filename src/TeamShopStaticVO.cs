/// <summary>
/// One team shop row: goodstype says which table goodsId belongs to.
/// </summary>
public class TeamShopStaticVO
{
	/// <summary>
	/// Parse turns CSV row i into a team shop row, reading each number by column name.
	/// </summary>
	public int id;
	public int goodsId;
	public int goodstype;
	public int price;
	public int sortId;
	public int time;

	public TeamShopStaticVO()
	{

	}

	public static TeamShopStaticVO Parse(CSVReader csv, int i)
	{
		TeamShopStaticVO vo = new TeamShopStaticVO();
		// Only id uses int.Parse and throws on bad text; the other five columns fall back to 0
		// when TryParse fails.
		vo.id = int.Parse(csv.GetTableValue(i, "id"));
		int.TryParse(csv.GetTableValue(i, "goodsId"), out vo.goodsId);
		int.TryParse(csv.GetTableValue(i, "goodstype"), out vo.goodstype);
		int.TryParse(csv.GetTableValue(i, "price"), out vo.price);
		int.TryParse(csv.GetTableValue(i, "sortId"), out vo.sortId);
		int.TryParse(csv.GetTableValue(i, "time"), out vo.time);

		return vo;
	}
}
