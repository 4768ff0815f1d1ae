/// <summary>
/// One team level row: the experience the level needs.
/// </summary>
public class TeamGrowStaticVO
{
	public int id;
	public int exp;

	public TeamGrowStaticVO()
	{

	}

	public static TeamGrowStaticVO Parse(CSVReader csv, int i)
	{
		TeamGrowStaticVO vo = new TeamGrowStaticVO();
		vo.id = int.Parse(csv.GetTableValue(i, "id"));
		int.TryParse(csv.GetTableValue(i, "exp"), out vo.exp);

		return vo;
	}
}
