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

		vo.rewards = RewardDropVO.ParseList(csv.GetTableValue(i, "rewards"));

		return vo;
	}
}
