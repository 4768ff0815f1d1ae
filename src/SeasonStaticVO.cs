/// <summary>
/// One season title row: the score it needs and its rank name.
/// </summary>
public class SeasonStaticVO
{
	public int id;
	public int icon;
	public int score;
	public string desc = string.Empty;
	public string rank = string.Empty;

	public SeasonStaticVO()
	{

	}

	public static SeasonStaticVO Parse(CSVReader csv, int i)
	{
		SeasonStaticVO vo = new SeasonStaticVO();
		vo.id = int.Parse(csv.GetTableValue(i, "id"));
		int.TryParse(csv.GetTableValue(i, "icon"), out vo.icon);
		int.TryParse(csv.GetTableValue(i, "score"), out vo.score);
		vo.desc = csv.GetTableValue(i, "desc");
		vo.rank = csv.GetTableValue(i, "rank");

		return vo;
	}
}
