/// <summary>
/// One kill message row.
/// </summary>
public class KillInfoStaticVO
{
	public int id;
	public string content = string.Empty;

	public KillInfoStaticVO()
	{

	}

	/// <summary>
	/// Reads row i. id uses int.Parse, so a blank or non-numeric id throws; content is kept as
	/// read.
	/// </summary>
	public static KillInfoStaticVO Parse(CSVReader csv, int i)
	{
		KillInfoStaticVO vo = new KillInfoStaticVO();
		vo.id = int.Parse(csv.GetTableValue(i, "id"));
		vo.content = csv.GetTableValue(i, "content");

		return vo;
	}
}
