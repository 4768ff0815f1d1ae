/// <summary>
/// One daily sign row, keyed by day, with a single reward.
/// </summary>
public class DailySignStaticVO
{
	public int day;
	public RewardDropVO reward = new RewardDropVO();

	public DailySignStaticVO()
	{

	}

	public static DailySignStaticVO Parse(CSVReader csv, int i)
	{
		DailySignStaticVO vo = new DailySignStaticVO();
		vo.day = int.Parse(csv.GetTableValue(i, "day"));

		// The reward is one "type,id,num" entry, e.g. "2,0,100".
		string[] subs = csv.GetTableValue(i, "reward").Split(',');
		vo.reward.type = int.Parse(subs[0]);
		vo.reward.id = int.Parse(subs[1]);
		vo.reward.num = int.Parse(subs[2]);

		return vo;
	}
}
