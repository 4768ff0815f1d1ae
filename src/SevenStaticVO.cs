using System;
using System.Collections.Generic;

/// <summary>
/// One seven-day sign row with its rewards and the extra rewards of a first claim.
/// </summary>
public class SevenStaticVO
{
	public int id;
	public int day;
	public List<RewardDropVO> rewardList = new List<RewardDropVO>();
	public List<RewardDropVO> firstRewardList = new List<RewardDropVO>();

	public SevenStaticVO()
	{

	}

	public static SevenStaticVO Parse(CSVReader csv, int i)
	{
		SevenStaticVO vo = new SevenStaticVO();
		vo.id = int.Parse(csv.GetTableValue(i, "id"));
		int.TryParse(csv.GetTableValue(i, "day"), out vo.day);

		vo.rewardList = RewardDropVO.ParseList(csv.GetTableValue(i, "rewardList"));

		vo.firstRewardList = RewardDropVO.ParseList(csv.GetTableValue(i, "firstRewardList"));

		return vo;
	}
}
