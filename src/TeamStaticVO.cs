using System;
using System.Collections.Generic;

/// <summary>
/// One team name group: teamname lists the names a battle team is shown with.
/// </summary>
public class TeamStaticVO
{
	public int id;
	public List<string> teamname = new List<string>();

	public TeamStaticVO()
	{

	}

	public static TeamStaticVO Parse(CSVReader csv, int i)
	{
		TeamStaticVO vo = new TeamStaticVO();
		vo.id = int.Parse(csv.GetTableValue(i, "id"));

		vo.teamname.Clear();
		// Entries are joined by ';'. Empty entries are skipped.
		string strTeamname = csv.GetTableValue(i, "teamname");
		foreach (string item in strTeamname.Split(';'))
		{
			if (item != string.Empty)
			{
				vo.teamname.Add(item);
			}
		}

		return vo;
	}
}
