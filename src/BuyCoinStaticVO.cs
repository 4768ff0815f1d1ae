/// <summary>
/// One coin exchange row.
/// </summary>
public class BuyCoinStaticVO
{
	public int id;
	public int coinNum;
	public int rmbNum;
	public int icon;

	public BuyCoinStaticVO()
	{

	}

	public static BuyCoinStaticVO Parse(CSVReader csv, int i)
	{
		BuyCoinStaticVO vo = new BuyCoinStaticVO();
		// Only id uses int.Parse, so a blank or non-numeric id throws; coinNum, rmbNum and icon
		// use TryParse and become 0 when their cell does not parse.
		vo.id = int.Parse(csv.GetTableValue(i, "id"));
		int.TryParse(csv.GetTableValue(i, "coinNum"), out vo.coinNum);
		int.TryParse(csv.GetTableValue(i, "rmbNum"), out vo.rmbNum);
		int.TryParse(csv.GetTableValue(i, "icon"), out vo.icon);

		return vo;
	}
}
