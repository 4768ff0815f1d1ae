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

		vo.rewardList.Clear();
		// "type,id,num" entries joined by ';', as in the achievement table's reward column.
		string strRewardList = csv.GetTableValue(i, "rewardList");
		foreach (string item in strRewardList.Split(';'))
		{
			if (item != string.Empty)
			{
				string[] subs = item.Split(',');
				RewardDropVO rewardVO = new RewardDropVO();
				rewardVO.type = int.Parse(subs[0]);
				rewardVO.id = int.Parse(subs[1]);
				rewardVO.num = int.Parse(subs[2]);
				vo.rewardList.Add(rewardVO);
			}
		}

		vo.firstRewardList.Clear();
		// "type,id,num" entries joined by ';', as in the achievement table's reward column.
		string strFirstRewardList = csv.GetTableValue(i, "firstRewardList");
		foreach (string item in strFirstRewardList.Split(';'))
		{
			if (item != string.Empty)
			{
				string[] subs = item.Split(',');
				RewardDropVO rewardVO = new RewardDropVO();
				rewardVO.type = int.Parse(subs[0]);
				rewardVO.id = int.Parse(subs[1]);
				rewardVO.num = int.Parse(subs[2]);
				vo.firstRewardList.Add(rewardVO);
			}
		}

		return vo;
	}
}
