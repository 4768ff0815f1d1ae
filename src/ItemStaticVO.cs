using System;
using System.Collections.Generic;

/// <summary>
/// One item row; heChengDic maps each ingredient item id to the count needed to compose this item.
/// </summary>
public class ItemStaticVO
{
	public int id;
	public string name = string.Empty;
	public string desc = string.Empty;
	public int icon;
	public int quality;
	public int coin;
	public int salecoin;
	public int guideValue;
	public Dictionary<int, int> heChengDic = new Dictionary<int, int>();

	public ItemStaticVO()
	{

	}

	public static ItemStaticVO Parse(CSVReader csv, int i)
	{
		ItemStaticVO vo = new ItemStaticVO();
		vo.id = int.Parse(csv.GetTableValue(i, "id"));
		vo.name = csv.GetTableValue(i, "name");
		vo.desc = csv.GetTableValue(i, "desc");
		int.TryParse(csv.GetTableValue(i, "icon"), out vo.icon);
		int.TryParse(csv.GetTableValue(i, "quality"), out vo.quality);
		int.TryParse(csv.GetTableValue(i, "coin"), out vo.coin);
		int.TryParse(csv.GetTableValue(i, "salecoin"), out vo.salecoin);
		int.TryParse(csv.GetTableValue(i, "guideValue"), out vo.guideValue);

		vo.heChengDic.Clear();
		// "id,num" entries joined by ';', e.g. "1001,5;1002,3" needs 5 of item 1001 and 3 of
		// item 1002. Empty entries are skipped.
		string strHeChengDic = csv.GetTableValue(i, "heChengDic");
		foreach (string item in strHeChengDic.Split(';'))
		{
			if (item != string.Empty)
			{
				string[] subs = item.Split(',');
				vo.heChengDic.Add(int.Parse(subs[0]), int.Parse(subs[1]));
			}
		}

		return vo;
	}
}
