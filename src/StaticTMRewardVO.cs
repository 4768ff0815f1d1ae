/// <summary>
/// One team month reward row, keyed by monthId.
/// </summary>
public class StaticTMRewardVO
{
	public int monthId;

	public StaticTMRewardVO()
	{

	}

	public static StaticTMRewardVO Parse(CSVReader csv, int i)
	{
		StaticTMRewardVO vo = new StaticTMRewardVO();
		vo.monthId = int.Parse(csv.GetTableValue(i, "monthId"));

		return vo;
	}
}
