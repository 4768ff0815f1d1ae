/// <summary>
/// One share text row.
/// </summary>
public class ShareDescStaticVO
{
	/// <summary>
	/// Parse copies the id and desc columns of CSV row i into a new row; a non-numeric id throws.
	/// </summary>
	public int id;
	public string desc = string.Empty;

	public ShareDescStaticVO()
	{

	}

	public static ShareDescStaticVO Parse(CSVReader csv, int i)
	{
		ShareDescStaticVO vo = new ShareDescStaticVO();
		vo.id = int.Parse(csv.GetTableValue(i, "id"));
		vo.desc = csv.GetTableValue(i, "desc");

		return vo;
	}
}
