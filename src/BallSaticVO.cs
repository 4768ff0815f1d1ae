using System;
using System.Collections.Generic;

/// <summary>
/// One ball (role) row. Balls sharing a baseId form one family; the family fields below are filled
/// by StaticDataModel after the whole table is parsed.
/// </summary>
public class BallSaticVO
{
	public int id;
	public int baseId;
	public int star;
	public int picId;
	public string name = string.Empty;
	public long cost;
	public int costType;
	public long coin;
	public int time;
	public int sortId;
	public int nextId;
	public List<int> drop = new List<int>();
	public Dictionary<int, int> requireDic = new Dictionary<int, int>();
	// Not read from the table: StaticDataModel.parseBallCSV fills these from the family.
	public int baseIdMinId;
	public int baseIdMaxId;
	public int maxStar;
	public List<int> battleCanShowPicIds = new List<int>();

	public BallSaticVO()
	{

	}

	public static BallSaticVO Parse(CSVReader csv, int i)
	{
		BallSaticVO vo = new BallSaticVO();
		vo.id = int.Parse(csv.GetTableValue(i, "id"));
		int.TryParse(csv.GetTableValue(i, "baseId"), out vo.baseId);
		int.TryParse(csv.GetTableValue(i, "star"), out vo.star);
		int.TryParse(csv.GetTableValue(i, "picId"), out vo.picId);
		vo.name = csv.GetTableValue(i, "name");
		long.TryParse(csv.GetTableValue(i, "cost"), out vo.cost);
		int.TryParse(csv.GetTableValue(i, "costType"), out vo.costType);
		long.TryParse(csv.GetTableValue(i, "coin"), out vo.coin);
		int.TryParse(csv.GetTableValue(i, "time"), out vo.time);
		int.TryParse(csv.GetTableValue(i, "sortId"), out vo.sortId);
		int.TryParse(csv.GetTableValue(i, "nextId"), out vo.nextId);

		vo.drop.Clear();
		// Entries are joined by ';', e.g. "0;2;3". Empty entries are skipped.
		string strDrop = csv.GetTableValue(i, "drop");
		foreach (string item in strDrop.Split(';'))
		{
			if (item != string.Empty)
			{
				vo.drop.Add(int.Parse(item));
			}
		}

		vo.requireDic.Clear();
		// "id,num" entries joined by ';', e.g. "1001,5;1002,3" needs 5 of item 1001 and 3 of
		// item 1002. Empty entries are skipped.
		string strRequireDic = csv.GetTableValue(i, "requireDic");
		foreach (string item in strRequireDic.Split(';'))
		{
			if (item != string.Empty)
			{
				string[] subs = item.Split(',');
				vo.requireDic.Add(int.Parse(subs[0]), int.Parse(subs[1]));
			}
		}

		return vo;
	}
}
