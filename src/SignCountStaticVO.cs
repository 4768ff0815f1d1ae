using System;
using System.Collections.Generic;

/// <summary>
/// One sign count reward row, keyed by day.
/// </summary>
public class SignCountStaticVO
{
	public int day;
	public List<RewardDropVO> rewards = new List<RewardDropVO>();

	public SignCountStaticVO()
	{

	}

	public static SignCountStaticVO Parse(CSVReader csv, int i)
	{
		SignCountStaticVO vo = new SignCountStaticVO();
		vo.day = int.Parse(csv.GetTableValue(i, "day"));

		vo.rewards.Clear();
		// "type,id,num" entries joined by ';', as in the achievement table's reward column.
		string strRewards = csv.GetTableValue(i, "rewards");
		foreach (string item in strRewards.Split(';'))
		{
			if (item != string.Empty)
			{
				string[] subs = item.Split(',');
				RewardDropVO rewardVO = new RewardDropVO();
				rewardVO.type = int.Parse(subs[0]);
				rewardVO.id = int.Parse(subs[1]);
				rewardVO.num = int.Parse(subs[2]);
				vo.rewards.Add(rewardVO);
			}
		}

		return vo;
	}
}
