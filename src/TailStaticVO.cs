/// <summary>
/// One tail row.
/// </summary>
public class TailStaticVO
{
	/// <summary>
	/// Parse turns CSV row i into a tail row, copying id, name, desc and effectId by column name.
	/// </summary>
	public int id;
	public string name = string.Empty;
	public string desc = string.Empty;
	public int effectId;

	public TailStaticVO()
	{

	}

	public static TailStaticVO Parse(CSVReader csv, int i)
	{
		TailStaticVO vo = new TailStaticVO();
		vo.id = int.Parse(csv.GetTableValue(i, "id"));
		vo.name = csv.GetTableValue(i, "name");
		vo.desc = csv.GetTableValue(i, "desc");
		// A missing or non-numeric effectId leaves 0.
		int.TryParse(csv.GetTableValue(i, "effectId"), out vo.effectId);

		return vo;
	}
}
