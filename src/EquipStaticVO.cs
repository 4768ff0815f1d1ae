/// <summary>
/// One equipment row.
/// </summary>
public class EquipStaticVO
{
	public int id;
	public string name = string.Empty;
	public string desc = string.Empty;
	public int picId;
	public int type;
	public string skillName = string.Empty;
	public string skillDesc = string.Empty;
	public int sortId;

	public EquipStaticVO()
	{

	}

	/// <summary>
	/// Builds the object for row i. id goes through int.Parse, so a blank or non-numeric id throws.
	/// picId, type and sortId go through TryParse, so a blank or bad cell leaves 0.
	/// </summary>
	public static EquipStaticVO Parse(CSVReader csv, int i)
	{
		EquipStaticVO vo = new EquipStaticVO();
		vo.id = int.Parse(csv.GetTableValue(i, "id"));
		// Text cells replace the string.Empty defaults as read.
		vo.name = csv.GetTableValue(i, "name");
		vo.desc = csv.GetTableValue(i, "desc");
		int.TryParse(csv.GetTableValue(i, "picId"), out vo.picId);
		int.TryParse(csv.GetTableValue(i, "type"), out vo.type);
		vo.skillName = csv.GetTableValue(i, "skillName");
		vo.skillDesc = csv.GetTableValue(i, "skillDesc");
		int.TryParse(csv.GetTableValue(i, "sortId"), out vo.sortId);

		return vo;
	}
}
