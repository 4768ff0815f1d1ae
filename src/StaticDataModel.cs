/*
 * Loads the game's static configuration tables and exposes them through public static dictionaries
 * that other code reads directly, as RankVO reads mStaticBallDic. LoadAllCsv queues a fixed list
 * of table names. Each load callback then stores a CSVReader under the current name and requests
 * the next, so files arrive strictly one after another. After the last file, onAllCSVsLoadOver
 * parses every reader into its table and only then sends GameNote.CSVS_LOAD_SUCC.
 */
using System.Collections.Generic;
using Game.FrameWork.Core;
using Game.FrameWork.Interfaces;
 
public class StaticDataModel : Game.FrameWork.Core.Model, INoticeResponder
{	
	public const string NAME = "StaticDataModel";

	/// <summary>
	/// These are shared by the whole program and filled only by the parse methods below. They are
	/// complete by the time CSVS_LOAD_SUCC is sent.
	/// </summary>
	public static Dictionary<int, long> mStaticRoleExpDic = new Dictionary<int,long>();
	public static Dictionary<int, EquipStaticVO> mStaticEquipDic = new Dictionary<int, EquipStaticVO>();
 	public static Dictionary<int, BallSaticVO> mStaticBallDic = new Dictionary<int, BallSaticVO>();
	public static Dictionary<int, EquipStoreStaticVO> mStaticEStoreDic = new Dictionary<int, EquipStoreStaticVO>();
	public static Dictionary<int, AchievementStaticVO> mStaticAchievementDic = new Dictionary<int, AchievementStaticVO>();
	public static Dictionary<int, TeamStaticVO> mStaticTeamDic = new Dictionary<int, TeamStaticVO>();
	public static Dictionary<int, string> errorCodeVODic                  = new Dictionary<int, string>();
	public static Dictionary<int, TeamGrowStaticVO> mStaticTeamGrowDic = new Dictionary<int, TeamGrowStaticVO>();
	public static Dictionary<int, TeamShopStaticVO> mStaticTeamShopDic = new Dictionary<int, TeamShopStaticVO>();
	public static Dictionary<int, ItemStaticVO> mStaticItemDic = new Dictionary<int,ItemStaticVO>();
	public static Dictionary<int, BuyCoinStaticVO> mStaticBuyCoinDic = new Dictionary<int, BuyCoinStaticVO>();
	public static Dictionary<int, ChestStaticVO> mStaticChestDic = new Dictionary<int, ChestStaticVO>();
	public static Dictionary<int, string> mStaticKillInfoDic = new Dictionary<int, string>();
	public static Dictionary<int, SevenStaticVO> mStaticSevenDic = new Dictionary<int, SevenStaticVO>();
	public static Dictionary<int, string> mStaticShareDescDic = new Dictionary<int, string>();
	public static Dictionary<int, SeasonStaticVO> mStaticSeasonDic = new Dictionary<int, SeasonStaticVO>();
	public static Dictionary<int, SporeStaticVO> mStaticSporeDic = new Dictionary<int, SporeStaticVO>();
	public static Dictionary<int, TeamTaskStaticVO> mStaticTeamTaskDic = new Dictionary<int, TeamTaskStaticVO>();
	public static Dictionary<int, StaticTMRewardVO> mStaticTMRewardDic = new Dictionary<int, StaticTMRewardVO>();
	public static Dictionary<int, DailySignStaticVO> mStaticDailySignDic = new Dictionary<int, DailySignStaticVO>();
	public static Dictionary<int, TailStaticVO> mStaticTailDic = new Dictionary<int, TailStaticVO>();
	public static Dictionary<int, SignCountStaticVO> mStaticSignCountDic = new Dictionary<int, SignCountStaticVO>();
	public static Dictionary<string, string> mLangDic = new Dictionary<string,string>();
	public static Dictionary<int, ItemShopStaticVO> mStaticItemShopDic = new Dictionary<int, ItemShopStaticVO>();
	public static string staticRmbInfo = string.Empty;
	public static string staticVHInfo = string.Empty;

	public StaticDataModel() : base()
	{
		Common.facade.RegisterResponder(this);
	}

	/// <summary>
	/// Empty, and NotifyHandler correspondingly handles no types; registration is all the
	/// constructor does with it.
	/// </summary>
	private IList<string> _noticeList = new string[]
	{
	};

	#region INoticeResponder implementation

	public IList<string> NotificationList()
	{
		return this._noticeList;
	}
	
	public void NotifyHandler (Game.FrameWork.Interfaces.INotification note)
	{
		switch(note.Type)
		{
		}
	}

	#endregion

	/// <summary>
	/// Index in mWaitToLoadCSVs of the file now loading. It starts at 0, only grows, and reaches
	/// Count - 1 for the last file.
	/// </summary>
	private int mCSVLoadStep;
	/// <summary>
	/// Loaded readers keyed by table name. Each parse method looks its reader up by that exact name
	/// and throws KeyNotFoundException if it is absent.
	/// </summary>
	private Dictionary<string, CSVReader> m_dictCSVs = new Dictionary<string, CSVReader>();
	/// <summary>
	/// Table names in load order. With the 26 names queued below, steps 0 through 25 load them, and
	/// step 25 triggers parsing.
	/// </summary>
	private List<string> mWaitToLoadCSVs = new List<string>();
	public void LoadAllCsv()
	{
		mWaitToLoadCSVs.Add("lang");
		mWaitToLoadCSVs.Add("role");
		mWaitToLoadCSVs.Add("equip");
		mWaitToLoadCSVs.Add("item");
		mWaitToLoadCSVs.Add("ball");
		mWaitToLoadCSVs.Add("equipShop");
		mWaitToLoadCSVs.Add("errorCode");
		mWaitToLoadCSVs.Add("rmbInfo");
		mWaitToLoadCSVs.Add("teamNameGroup");
		mWaitToLoadCSVs.Add("achievement");
		mWaitToLoadCSVs.Add("team");
		mWaitToLoadCSVs.Add("teamShop");
		mWaitToLoadCSVs.Add("buyCoin");
		mWaitToLoadCSVs.Add("magicBox");
		mWaitToLoadCSVs.Add("killinfo");
		mWaitToLoadCSVs.Add("sign");
		mWaitToLoadCSVs.Add("VHModelInfo");
		mWaitToLoadCSVs.Add("shareDesc");
		mWaitToLoadCSVs.Add("season");
		mWaitToLoadCSVs.Add("spore");
		mWaitToLoadCSVs.Add("teamTask");
		mWaitToLoadCSVs.Add("teamMonthReward");
		mWaitToLoadCSVs.Add("newSign");
		mWaitToLoadCSVs.Add("tail");
		mWaitToLoadCSVs.Add("signCountReward");
		mWaitToLoadCSVs.Add("itemShop");

        // Starts the chain. Each later file is requested from the previous file's load callback,
        // not from a loop.
        loadNextCSVFile();
	}

	private void loadNextCSVFile()
	{
		Common.res.GetCSV(mWaitToLoadCSVs[mCSVLoadStep], csvOb=>{
			// A falsy result stops the chain here: no further file is requested, and neither
			// parsing nor CSVS_LOAD_SUCC happens.
			if(csvOb)
			{
				onOneCSVLoaded(csvOb);
			}
		});
	}
	
	private void onOneCSVLoaded(byte[] bytes)
	{
		// This overload assigns through the indexer, so a name loaded again replaces its reader.
		// The object overload below uses Add, which throws on a repeated name.
		m_dictCSVs[mWaitToLoadCSVs[mCSVLoadStep]] = new CSVReader(bytes);
		// Parsing starts only after the final name has been stored, so every reader is present
		// when onAllCSVsLoadOver runs.
		if(mCSVLoadStep == mWaitToLoadCSVs.Count - 1)
		{
			onAllCSVsLoadOver();
		}
		else
		{
			mCSVLoadStep ++;
			loadNextCSVFile();
		}
	}
	private void onOneCSVLoaded(object csvOb)
	{
		string fileName = mWaitToLoadCSVs[mCSVLoadStep];
		m_dictCSVs.Add(fileName, new CSVReader(fileName, csvOb));
		if(mCSVLoadStep == mWaitToLoadCSVs.Count - 1)
		{
			onAllCSVsLoadOver();
		}
		else
		{
			mCSVLoadStep ++;
			loadNextCSVFile();
		}
	}

	private void onAllCSVsLoadOver()
	{
		parseLangCSV();
		parseRoleExpCSV();
		parseEquipCSV();
		parseItemCSV();
		parseBallCSV();
		parseEStoreCSV();
		parseErrorCodeCSV();
		parseRmbInfoCSV();
		parseTeamGroup();
		parseAchievementCSV();
		parseTeamGrowCSV();
		parseTeamShopCSV();
		parseBuyCoinCSV();
		parseChestCSV();
		parseKillInfo();
		parseSign();
		parseVHModelInfoCSV();
		parseShareDescCSV();
		parseSeasonCSV();
		parseSporeCSV();
		parseTeamTaskCSV();
		parseTeamMRewardCSV();
		parseDailySginCSV();
		parseTailCSV();
		parseSginCountCSV();
		parseItemShopCSV();

		// Reached only when every parse method returns without throwing, so listeners can read any
		// static table.
		Common.facade.SendNotification(GameNote.CSVS_LOAD_SUCC);
	}

	private void parseItemShopCSV()
	{
		CSVReader csv = m_dictCSVs["itemShop"];
		int num = csv.GetNum();
		mStaticItemShopDic.Clear();
		// Rows are read from 1 through GetNum() inclusive, as in every parse method here. Add
		// throws on a repeated key, so keys in each table must be unique.
		for(int i = 1; i <= num; i++)		
		{
			ItemShopStaticVO vo = ItemShopStaticVO.Parse(csv, i);
			mStaticItemShopDic.Add(vo.id, vo);
		}
	}

	private void parseLangCSV()
	{
		CSVReader csv = m_dictCSVs["lang"];
		int num = csv.GetNum();
		mLangDic.Clear();
		for(int i = 1; i <= num; i++)		
		{
			// Keys are the raw id strings, not numbers.
			mLangDic.Add(csv.GetTableValue(i,"id"),csv.GetTableValue(i,"desc"));
		}
	}

	private void parseSginCountCSV()
	{
		CSVReader csv = m_dictCSVs["signCountReward"];
		int num = csv.GetNum();
		mStaticSignCountDic.Clear();
		for(int i = 1; i <= num; i++)		
		{
			SignCountStaticVO vo = SignCountStaticVO.Parse(csv, i);
			// Keyed by day rather than id, so each day may appear only once.
			mStaticSignCountDic.Add(vo.day, vo);
		}
	}

	private void parseTailCSV()
	{
		CSVReader csv = m_dictCSVs["tail"];
		int num = csv.GetNum();
		mStaticTailDic.Clear();
		for(int i = 1; i <= num; i++)		
		{
			TailStaticVO vo = TailStaticVO.Parse(csv, i);
			mStaticTailDic.Add(vo.id, vo);
		}
	}

	private void parseDailySginCSV()
	{
		CSVReader csv = m_dictCSVs["newSign"];
		int num = csv.GetNum();
		mStaticDailySignDic.Clear();
		for(int i = 1; i <= num; i++)		
		{
			DailySignStaticVO vo = DailySignStaticVO.Parse(csv, i);
			// Also keyed by day.
			mStaticDailySignDic.Add(vo.day, vo);
		}
	}	

	private void parseTeamMRewardCSV()
	{
		CSVReader csv = m_dictCSVs["teamMonthReward"];
		int num = csv.GetNum();
		mStaticTMRewardDic.Clear();
		for(int i = 1; i <= num; i++)		
		{
			StaticTMRewardVO vo = StaticTMRewardVO.Parse(csv, i);
			// Keyed by monthId.
			mStaticTMRewardDic.Add(vo.monthId, vo);
		}
	}

	private void parseTeamTaskCSV()
	{
		CSVReader csv = m_dictCSVs["teamTask"];
		int num = csv.GetNum();
		mStaticTeamTaskDic.Clear();
		for(int i = 1; i <= num; i++)		
		{
			TeamTaskStaticVO vo = TeamTaskStaticVO.Parse(csv, i);
			mStaticTeamTaskDic.Add(vo.id, vo);
		}
	}

	private void parseSporeCSV()
	{
		CSVReader csv = m_dictCSVs["spore"];
		int num = csv.GetNum();
		mStaticSporeDic.Clear();
		for(int i = 1; i <= num; i++)		
		{
			SporeStaticVO vo = SporeStaticVO.Parse(csv, i);
			mStaticSporeDic.Add(vo.id, vo);
		}
	}

	private void parseSeasonCSV()
	{
		CSVReader csv = m_dictCSVs["season"];
		int num = csv.GetNum();
		mStaticSeasonDic.Clear();
		for(int i = 1; i <= num; i++)		
		{
			SeasonStaticVO vo = SeasonStaticVO.Parse(csv, i);
			mStaticSeasonDic.Add(vo.id, vo);
		}
	}

	private void parseShareDescCSV()
	{
		CSVReader csv = m_dictCSVs["shareDesc"];
		int num = csv.GetNum();
		mStaticShareDescDic.Clear();
		for(int i = 1; i <= num; i++)		
		{
			ShareDescStaticVO vo = ShareDescStaticVO.Parse(csv, i);
			// Only the desc text is kept, not the row object.
			mStaticShareDescDic.Add(vo.id, vo.desc);
		}
	}

	private void parseVHModelInfoCSV()
	{
		CSVReader csv = m_dictCSVs["VHModelInfo"];
		int num = csv.GetNum();
		for(int i = 1; i <= num; i++)		
		{
			// Each row overwrites the value, so only the last row's desc survives. An empty table
			// leaves the previous value unchanged.
			staticVHInfo = csv.GetTableValue(i,"desc");
		}
	}

	private void parseSign()
	{
		CSVReader csv = m_dictCSVs["sign"];
		int num = csv.GetNum();
		mStaticSevenDic.Clear();
		for(int i = 1; i <= num; i++)		
		{
			SevenStaticVO vo = SevenStaticVO.Parse(csv, i);
			mStaticSevenDic.Add(vo.id, vo);
		}
	}

	private void parseKillInfo()
	{
		CSVReader csv = m_dictCSVs["killinfo"];
		int num = csv.GetNum();
		mStaticKillInfoDic.Clear();
		for(int i = 1; i <= num; i++)		
		{
			KillInfoStaticVO vo = KillInfoStaticVO.Parse(csv, i);
			// Only the content text is kept per id.
			mStaticKillInfoDic.Add(vo.id, vo.content);
		}
	}

	private void parseChestCSV()
	{
		CSVReader csv = m_dictCSVs["magicBox"];
		int num = csv.GetNum();
		mStaticChestDic.Clear();
		for(int i = 1; i <= num; i++)		
		{
			ChestStaticVO vo = ChestStaticVO.Parse(csv, i);
			mStaticChestDic.Add(vo.id, vo);
		}
	}

	private void parseBuyCoinCSV()
	{
		CSVReader csv = m_dictCSVs["buyCoin"];
		int num = csv.GetNum();
		mStaticBuyCoinDic.Clear();
		for(int i = 1; i <= num; i++)		
		{
			BuyCoinStaticVO vo = BuyCoinStaticVO.Parse(csv, i);
			mStaticBuyCoinDic.Add(vo.id, vo);
		}
	}

	private void parseItemCSV()
	{
		CSVReader csv = m_dictCSVs["item"];
		int num = csv.GetNum();
		// This table is not cleared first, so each id must be new to the dictionary or Add throws.
		// The same holds for the team shop, team, achievement, team name group and error code
		// tables.
		for(int i = 1; i <= num; i++)		
		{
			ItemStaticVO vo = ItemStaticVO.Parse(csv, i);
			mStaticItemDic.Add(vo.id, vo);
		}
	}

	private void parseTeamShopCSV()
	{
		CSVReader csv = m_dictCSVs["teamShop"];
		int num = csv.GetNum();
		for(int i = 1; i <= num; i++)		
		{
			TeamShopStaticVO vo = TeamShopStaticVO.Parse(csv, i);
			mStaticTeamShopDic.Add(vo.id, vo);
		}
	}
	

	private void parseTeamGrowCSV()
	{
		CSVReader csv = m_dictCSVs["team"];
		int num = csv.GetNum();
		for(int i = 1; i <= num; i++)		
		{
			TeamGrowStaticVO vo = TeamGrowStaticVO.Parse(csv, i);
			mStaticTeamGrowDic.Add(vo.id, vo);
		}
	}
	private void parseAchievementCSV()
	{
		CSVReader csv = m_dictCSVs["achievement"];
		int num = csv.GetNum();
		for(int i = 1; i <= num; i++)		
		{
			AchievementStaticVO vo = AchievementStaticVO.Parse(csv, i);
			mStaticAchievementDic.Add(vo.id, vo);
		}
	}

	private void parseTeamGroup()
	{
		CSVReader csv = m_dictCSVs["teamNameGroup"];
		int num = csv.GetNum();
		for(int i = 1; i <= num; i++)		
		{
			TeamStaticVO vo = TeamStaticVO.Parse(csv, i);
			mStaticTeamDic.Add(vo.id, vo);
		}
	}

	private void parseRmbInfoCSV()
	{
		CSVReader csv = m_dictCSVs["rmbInfo"];
		int num = csv.GetNum();
		for(int i = 1; i <= num; i++)		
		{
			// Same last-row-wins rule as the VHModelInfo table.
			staticRmbInfo = csv.GetTableValue(i,"desc");
		}
	}

	private void parseErrorCodeCSV()
	{
		CSVReader csv = m_dictCSVs["errorCode"];
		int num = csv.GetNum();
		for(int i = 1; i <= num; i++)		
		{
			// The errorcode cell must be an integer, or int.Parse throws.
			errorCodeVODic.Add(int.Parse(csv.GetTableValue(i,"errorcode")), csv.GetTableValue(i,"desc"));
		}
	}

	private void parseEStoreCSV()
	{
		CSVReader csv = m_dictCSVs["equipShop"];
		int num = csv.GetNum();
		mStaticEStoreDic.Clear();
		for(int i = 1; i <= num; i++)		
		{
			EquipStoreStaticVO vo = EquipStoreStaticVO.Parse(csv, i);
			// Keyed by itemId, not by a row id.
			mStaticEStoreDic.Add(vo.itemId, vo);
 		}
	}

	private void parseBallCSV()
	{
		CSVReader csv = m_dictCSVs["ball"];
		int num = csv.GetNum();
		mStaticBallDic.Clear();
		// Groups balls by baseId so each ball can be linked to the others that share its base.
		Dictionary<int, List<BallSaticVO>> tempDic = new Dictionary<int, List<BallSaticVO>>();
		for(int i = 1; i <= num; i++)		
		{
			BallSaticVO vo = BallSaticVO.Parse(csv, i);
			mStaticBallDic.Add(vo.id, vo);
			if(!tempDic.ContainsKey(vo.baseId))
			{
				tempDic[vo.baseId] = new List<BallSaticVO>();
			}
			tempDic[vo.baseId].Add(vo);
		}
		foreach(List<BallSaticVO> voLst in tempDic.Values)
		{
			// After sorting, each group runs from lowest star to highest, with ties broken by id.
			voLst.Sort(sortStarAsc);
 		}

		foreach(BallSaticVO vo in mStaticBallDic.Values)
		{
			List<BallSaticVO> curLst = tempDic[vo.baseId];
			// Each ball was added to its own group, so the group holds at least that ball.
			if(curLst.Count > 0)
			{
				int lastIdx = curLst.Count - 1;
				vo.baseIdMinId = curLst[0].id;
				vo.baseIdMaxId = curLst[lastIdx].id;
				vo.maxStar = curLst[lastIdx].star;					    // 最高星级
 				// Cleared first so the list holds only what this pass adds.
 				vo.battleCanShowPicIds.Clear();
				for(int i = 0; i < curLst.Count; i++)
				{
					BallSaticVO curVO = curLst[i];
					// Example: a base with ids 70, 71 and 72 at stars 0, 1 and 2, with picIds 700,
					// 710 and 720, gives each member baseIdMinId 70, baseIdMaxId 72 and maxStar 2.
					// Ball 72 gets [710, 720], ball 71 gets [710], and ball 70 gets none, because
					// star 0 entries are skipped.
					if(vo.star >= curVO.star && curVO.star != 0)
					{
						vo.battleCanShowPicIds.Add(curVO.picId);
					}
				}
			}
		}
 	}

	// 球球大小从小到大~~！
	public static int sortStarAsc(BallSaticVO a, BallSaticVO b)
	{
		if(a.star < b.star)
		{
			return -1;
		}
		else if(a.star > b.star)
		{
			return 1;
		}
		else
		{
			// Equal stars fall back to id order, so distinct ids never compare equal and the
			// sorted order does not depend on input order.
			return idAsc(a , b);
		}
	}
	public static int idAsc(BallSaticVO a, BallSaticVO b)
	{
		if(a.id < b.id)
		{
			return -1;
		}
		else if(a.id > b.id)
		{
			return 1;
		}
		return 0;
	}

	private void parseEquipCSV()
	{
		CSVReader csv = m_dictCSVs["equip"];
		int num = csv.GetNum();
		mStaticEquipDic.Clear();
		for(int i = 1; i <= num; i++)		
		{
			EquipStaticVO vo = EquipStaticVO.Parse(csv, i);
			mStaticEquipDic.Add(vo.id, vo);
		}
	}

	private void parseRoleExpCSV()
	{
		CSVReader csv = m_dictCSVs["role"];
		int num = csv.GetNum();
		mStaticRoleExpDic.Clear();
		for(int i = 1; i <= num; i++)		
		{
			// Maps level to experience. Both cells must parse, or the call throws.
			mStaticRoleExpDic.Add(int.Parse(csv.GetTableValue(i,"lv")), long.Parse(csv.GetTableValue(i,"exp")));
		}
	}
}
