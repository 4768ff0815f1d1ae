/// <summary>
/// One team task row.
/// </summary>
public class TeamTaskStaticVO
{
	/// <summary>
	/// Parse turns CSV row i into a team task row with its id, title and maxNum columns.
	/// </summary>
	public int id;
	public string title = string.Empty;
	public float maxNum;

	public TeamTaskStaticVO()
	{

	}

	public static TeamTaskStaticVO Parse(CSVReader csv, int i)
	{
		TeamTaskStaticVO vo = new TeamTaskStaticVO();
		vo.id = int.Parse(csv.GetTableValue(i, "id"));
		vo.title = csv.GetTableValue(i, "title");
		// maxNum may hold a fraction; bad text leaves 0.
		float.TryParse(csv.GetTableValue(i, "maxNum"), out vo.maxNum);

		return vo;
	}
}
