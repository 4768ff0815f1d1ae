/// <summary>
/// One equipment shop row, keyed by itemId.
/// </summary>
public class EquipStoreStaticVO
{
	public int itemId;
	public int type;
	public int num;
	public long costCoin;
	public int costRMB;
	public int getLV;

	public EquipStoreStaticVO()
	{

	}

	/// <summary>
	/// Reads row i of the shop table. itemId uses int.Parse and throws on a blank or non-numeric
	/// cell; the other numbers use TryParse, so a bad cell becomes 0.
	/// </summary>
	public static EquipStoreStaticVO Parse(CSVReader csv, int i)
	{
		EquipStoreStaticVO vo = new EquipStoreStaticVO();
		vo.itemId = int.Parse(csv.GetTableValue(i, "itemId"));
		int.TryParse(csv.GetTableValue(i, "type"), out vo.type);
		int.TryParse(csv.GetTableValue(i, "num"), out vo.num);
		// costCoin is read as a long, so a cost such as 3000000000 (above int.MaxValue) still
		// parses.
		long.TryParse(csv.GetTableValue(i, "costCoin"), out vo.costCoin);
		int.TryParse(csv.GetTableValue(i, "costRMB"), out vo.costRMB);
		int.TryParse(csv.GetTableValue(i, "getLV"), out vo.getLV);

		return vo;
	}
}
