/*
 * Builds one achievement definition from a row of a CSV table. Scalar columns are read by name,
 * and the reward column is split into a list of reward drops. StaticDataModel calls Parse once per
 * row and keys each result by id.
 */
using System;
using System.Collections.Generic;

public class AchievementStaticVO
{
	public int id;
	public string name = string.Empty;
	public int type;               // 类型
	public int nextId;             // 下节
	public int count;              // 数量
	public int beign;              // 开始， 1 为开始
	public string sharedesc = string.Empty;        // 分享内容
	public List<RewardDropVO> rewardList = new List<RewardDropVO>();         // 奖品列表

	public AchievementStaticVO()
	{

	}

	public static AchievementStaticVO Parse(CSVReader csv, int i)
	{
		AchievementStaticVO vo = new AchievementStaticVO();
		// id uses int.Parse and throws on a non-numeric cell, while the other integer columns use
		// TryParse and become 0 when the cell can't be read.
		vo.id = int.Parse(csv.GetTableValue(i, "id"));
		vo.name = csv.GetTableValue(i, "name");
		int.TryParse(csv.GetTableValue(i, "type"), out vo.type);
		int.TryParse(csv.GetTableValue(i, "nextId"), out vo.nextId);
		int.TryParse(csv.GetTableValue(i, "count"), out vo.count);
		int.TryParse(csv.GetTableValue(i, "beign"), out vo.beign);
		vo.sharedesc = csv.GetTableValue(i, "sharedesc");

		vo.rewardList.Clear();
		string strReward = csv.GetTableValue(i, "reward");
		// Entries are separated by ';' and each holds type,id,num. For example, "1,1001,5;2,3,10;"
		// yields two drops, and the empty piece after the last ';' is skipped.
		string[] rewards = strReward.Split(';');
		foreach (string item in rewards)
		{
			if (item != string.Empty)
			{
				string[] subs = item.Split(',');
				if (subs.Length > 0)
				{
					RewardDropVO remindVO = new RewardDropVO();
					// Each non-empty entry needs three integer parts, or int.Parse or the index
					// read throws.
					remindVO.type = int.Parse(subs[0]);
					remindVO.id = int.Parse(subs[1]);
					remindVO.num = int.Parse(subs[2]);
					vo.rewardList.Add(remindVO);
				}
			}
		}

		return vo;
	}
}
