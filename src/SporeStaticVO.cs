/// <summary>
/// One spore (aura) row.
/// </summary>
public class SporeStaticVO
{
	/// <summary>
	/// Parse turns CSV row i into a spore row: name and desc are copied as text, and the numeric
	/// columns are read by column name.
	/// </summary>
	public int id;
	public string name = string.Empty;
	public string desc = string.Empty;
	public int icon;
	public long price;
	public int coinType;
	public int sortId;
	public int time;

	public SporeStaticVO()
	{

	}

	public static SporeStaticVO Parse(CSVReader csv, int i)
	{
		SporeStaticVO vo = new SporeStaticVO();
		// int.Parse throws on a bad id, while TryParse below leaves a bad or empty column at 0.
		vo.id = int.Parse(csv.GetTableValue(i, "id"));
		vo.name = csv.GetTableValue(i, "name");
		vo.desc = csv.GetTableValue(i, "desc");
		int.TryParse(csv.GetTableValue(i, "icon"), out vo.icon);
		long.TryParse(csv.GetTableValue(i, "price"), out vo.price);
		int.TryParse(csv.GetTableValue(i, "coinType"), out vo.coinType);
		int.TryParse(csv.GetTableValue(i, "sortId"), out vo.sortId);
		int.TryParse(csv.GetTableValue(i, "time"), out vo.time);

		return vo;
	}
}
