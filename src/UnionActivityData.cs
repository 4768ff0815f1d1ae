/*
 * Holds the client-side state for chest purchases, coin buying, seven-day, daily and cumulative
 * sign-in, and first-login rewards. Do*Ask methods send requests to the server. Replies arrive at
 * NotifyHandler, which routes each notice type to an on*Back handler. On success, each handler
 * rebuilds its collection by clearing it and merging static-table rows with server state, then
 * posts a notice or opens a window for the UI. Because the collections are cleared and refilled
 * rather than replaced, the getters always hand out the same live instances.
 */
using System;
using System.Collections.Generic;
using Game.FrameWork.Core;
using Game.FrameWork.Interfaces;
using UnityEngine;

public class ActivityModel : Model,
INoticeResponder {

	/// <summary>
	/// Registers itself with the facade, which is how the notice types in NotificationList reach
	/// NotifyHandler.
	/// </summary>
	public ActivityModel () {
		Common.facade.RegisterResponder(this);
	}

	public const string NAME = "ActivityModel";

	//巨画政策
	private List<ChestVO>				mChestList = new List<ChestVO>();
	//宝箱抽倍
	private List<RewardDropVO>		mRewardList = new List<RewardDropVO>();
	//七日签到
	private List<SevenVO>				mSevenList = new List<SevenVO>();
	//每日签到
	private Dictionary<int, DailySignVO> mDailySignDic = new Dictionary<int, DailySignVO>();
	//累计签到
	public Dictionary<int, SignCountVO> mSignCountDic = new Dictionary<int, SignCountVO>();

	//七天签到剩余次数
	private int		mRemainDay;
	//累积签到天数
	private int		mCountSignDay;
	//七天签到初始滚动天数
	private int		mScrollDay;
	//七天签到可领状态
	private	bool	mCanGetReward;
	//每日签到可领状态
	private bool	mCanGetDailyReward;
	//累计签到可领状态
	private bool	mCanGetSignCountReward;
	//补签次数
	private	int		mSginRmbCount;
	//补签花费
	private	int		mSignByRmbCost;
	//每日签到月份
	private int		mSignMonth;
	//每日签到当前月份最大天数
	private	int 	mSignMaxDay;
	//每日签到滚动天数
	private int		mCurScrollDay;

	#region --公共接口--
	public List<ChestVO> chestList {
		get { return mChestList; }
	}

	public List<RewardDropVO> rewardList {
		get { return mRewardList; }
	}

	#region --七日签到--
	public List<SevenVO> sevenList {
		get { return mSevenList; }
	}


	public int remainDay	{
		get { return mRemainDay; }
	}
	#endregion

	#region --每日签到--
	public Dictionary<int, DailySignVO> dailySignDic {
		get { return mDailySignDic; }
	}

	public Dictionary<int, SignCountVO> sginCountDic {
		get { return mSignCountDic; }
	}
	#endregion

	public int countSignDay {
		get { return mCountSignDay; }
	}

	public int scrollDay {
		get { return mScrollDay; }
	} 

	public bool canGetReward {
		get { return mCanGetReward; }
	}

	public bool  canGetDailyReward {
		get { return mCanGetDailyReward; }
	}

	public bool canGetSignCountReward {
		get { return mCanGetSignCountReward; }
	}

	public int	sginRmbCount {
		get { return mSginRmbCount;}
	}

	public int signByRmbCost {
		get { return mSignByRmbCost; }
	}

	public int	signMonth {
		get { return mSignMonth; }
	}

	public int	signMaxDay {
		get { return mSignMaxDay; }
	}

	public int	curScrollDay {
		get { return mCurScrollDay; }
	}
	#endregion

	/// <summary>
	/// Each of these eleven types has a matching case in NotifyHandler, so a new reply type must be
	/// added in both places.
	/// </summary>
	IList<string> _noticeList = new string[]{
		RemoteNotification.BuyCoinBack,
		RemoteNotification.GetMagicBoxBack,
		RemoteNotification.BuyMagicBoxBack,
		//七日签到
		RemoteNotification.GetSignBack,
		RemoteNotification.GetSignRewardBack,
		//每日签到
		RemoteNotification.GetNewSignBack,
		RemoteNotification.GetNewSignRewardBack,
		RemoteNotification.RetroactiveSignBack,
		//累计签到
		RemoteNotification.GetSignCountInfoBack,
		RemoteNotification.GetSignCountRewardBack,
		//首次登陆结算奖励
		RemoteNotification.GetFristRewardBack
	};

	public IList<string> NotificationList () {
		return _noticeList;
	}

	/// <summary>
	/// Each handler casts MsgData to its own reply type and only acts when ErrorCode is 0; most
	/// send no notice on failure, the exceptions being the magic box and coin purchases.
	/// </summary>
	public void NotifyHandler (INotification note) {
		switch (note.Type) {
		case RemoteNotification.BuyCoinBack:
			onBuyCoinBack(note.Body as RemoteMessageVO);
			break;
		case RemoteNotification.GetMagicBoxBack:
			onGetMagicBoxBack(note.Body as RemoteMessageVO);
			break;
		case RemoteNotification.BuyMagicBoxBack:
			onBuyMagicBoxBack(note.Body as RemoteMessageVO);
			break;
		case RemoteNotification.GetSignBack:
			onGetSignBack(note.Body as RemoteMessageVO);
			break;
		case RemoteNotification.GetSignRewardBack:
			onGetSignRewardBack(note.Body as RemoteMessageVO);
			break;
		case RemoteNotification.GetNewSignBack:
			onGetNewSignBack(note.Body as RemoteMessageVO);
			break;
		case RemoteNotification.GetNewSignRewardBack:
			onGetNewSignRewardBack(note.Body as RemoteMessageVO);
			break;
		case RemoteNotification.RetroactiveSignBack:
			onRetroactiveSignBack(note.Body as RemoteMessageVO);
			break;
		case RemoteNotification.GetSignCountInfoBack:
			onGetSignCountInfoBack(note.Body as RemoteMessageVO);
			break;
		case RemoteNotification.GetSignCountRewardBack:
			onGetSignCountRewardBack(note.Body as RemoteMessageVO);
			break;
		case RemoteNotification.GetFristRewardBack:
			onGetFristRewardBack(note.Body as RemoteMessageVO);
			break;
		}
	}

	//首次登陆结算奖励
	List<RewardDropVO>	mFirstRewards = new List<RewardDropVO>();
	public List<RewardDropVO> firstRewards {
		get { return mFirstRewards; }
	}

	/// <summary>
	/// Replaces the whole first-login reward list with the parsed rewards before posting success.
	/// </summary>
	void onGetFristRewardBack (RemoteMessageVO data) {
		GS2CGetFristRewardBack msg = data.MsgData as GS2CGetFristRewardBack;

		if (data.ErrorCode == 0) {
			mFirstRewards.Clear();
			for (int i = 0; i < msg.reward.Count; i++) {
				mFirstRewards.Add(RewardDropVO.Parse(msg.reward[i]));
			}
			Common.facade.SendNotification(ActivityNote.MV_GET_FRIST_REWARD_SUCC);
		}
	}

	public void DoGetFristRewardAsk () {
		Common.gServer.SendMsg(new C2GSGetFristRewardAsk(), false);
	}

	#region --累计签到--
	/// <summary>
	/// Rebuilds the whole dictionary rather than only the claimed day. Static rows start at state
	/// 2, server states overwrite matching days, and days missing from the static table are
	/// skipped. The claimable flag follows only the last countState entry, so states [1,1,0] give
	/// true and [0,1] give false. An empty list leaves the flag unchanged.
	/// </summary>
	void onGetSignCountRewardBack (RemoteMessageVO data){
		GS2CGetSignCountRewardBack msg = data.MsgData as GS2CGetSignCountRewardBack;
		if (data.ErrorCode == 0) {

			mCountSignDay = msg.day;		//记录累计签到天数
			//清空奖励数据
			mSignCountDic.Clear();
			//载入静态表数据
			foreach (SignCountStaticVO svo in StaticDataModel.mStaticSignCountDic.Values){
				SignCountVO svo2 = SignCountVO.Parse(svo);
				mSignCountDic[svo2.day] = svo2;
			}

			for (int i = 0; i < msg.countState.Count; i++){
				StNewSignInfo st = msg.countState[i];
				if (mSignCountDic.ContainsKey(st.day)){
					mSignCountDic[st.day].state = st.state;
				}

				if (i == msg.countState.Count - 1) {
					if (st.state == 0) {
						//有奖励可领
						mCanGetSignCountReward = true;
					}else
						mCanGetSignCountReward = false;
				}	
			}

			Common.facade.SendNotification(ActivityNote.MV_GET_SIGN_COUNT_REWARD_SUCC, msg.day);
		}
	}

	public void DoGetSignCountRewardAsk (int day) {
		C2GSGetSignCountRewardAsk msg = new C2GSGetSignCountRewardAsk(day);
		Common.gServer.SendMsg(msg, false);
	}

	/// <summary>
	/// Performs the same rebuild as the reward reply, but posts a notice with no day payload.
	/// </summary>
	void onGetSignCountInfoBack (RemoteMessageVO data){
		GS2CGetSignCountInfoBack msg = data.MsgData as GS2CGetSignCountInfoBack;

		if (data.ErrorCode == 0) {

			mCountSignDay = msg.day;		//记录累计签到天数
			//清空奖励数据
            mSignCountDic.Clear();
			//载入静态表数据
			foreach (SignCountStaticVO svo in StaticDataModel.mStaticSignCountDic.Values){
				SignCountVO svo2 = SignCountVO.Parse(svo);
                mSignCountDic[svo2.day] = svo2;
			}

			for (int i = 0; i < msg.countState.Count; i++){
				StNewSignInfo st = msg.countState[i];
                if (mSignCountDic.ContainsKey(st.day))
                {
                    mSignCountDic[st.day].state = st.state;
                }

				if (i == msg.countState.Count - 1) {
					if (st.state == 0) {
						//有奖励可领
						mCanGetSignCountReward = true;
					}else
						mCanGetSignCountReward = false;
				}	
			}

			Common.facade.SendNotification(ActivityNote.MV_GET_SIGN_COUNT_INFO_SUCC);
		}
	}

	public void DoGetSignCountInfoAsk () {
		C2GSGetSignCountInfoAsk msg = new C2GSGetSignCountInfoAsk();
		Common.gServer.SendMsg(msg, false);
	}
	#endregion

	#region --每日签到--
	/// <summary>
	/// 补签
	/// </summary>
	/// <param name="data">Data.</param>
	void onRetroactiveSignBack (RemoteMessageVO data){
		GS2CRetroactiveSignBack msg = data.MsgData as GS2CRetroactiveSignBack;
		if (data.ErrorCode == 0) {
			mSginRmbCount--;
			mSignByRmbCost = msg.price;
			if (dailySignDic.ContainsKey(msg.day)){
				dailySignDic[msg.day].state = 1;
				dailySignDic[msg.day].buQian = false;
			}
			Common.facade.SendNotification(ActivityNote.MV_GET_NEWSIGN_BY_RMB_REWARD_SUCC, msg.day);
		}
	}

	/// <summary>
	/// 每日签到补签请求	
	/// </summary>
	public void DoRetroactiveSignAsk () {
		C2GSRetroactiveSignAsk msg = new C2GSRetroactiveSignAsk();
		Common.gServer.SendMsg(msg, false);
	}

	/// <summary>
	/// Clears the daily claim flag and marks the returned day as signed; all other days keep their
	/// state.
	/// </summary>
	void onGetNewSignRewardBack (RemoteMessageVO data){
		GS2CGetNewSignRewardBack msg = data.MsgData as GS2CGetNewSignRewardBack;
		if (data.ErrorCode == 0) {

			mCanGetDailyReward = false;

			if (dailySignDic.ContainsKey(msg.day)){
				dailySignDic[msg.day].state = 1;
			}
			Common.facade.SendNotification(ActivityNote.MV_GET_NEWSIGN_REWARD_SUCC, msg.day);
		}
	}

	public void DoGetNewSignRewardAsk () {
		C2GSGetNewSignRewardAsk msg = new C2GSGetNewSignRewardAsk();
		Common.gServer.SendMsg(msg, false);
	}

	/// <summary>
	/// Keeps only static rows up to msg.day and resets the make-up count before walking signState.
	/// The last entry is today: it sets isCurDay, the scroll day and the claim flag. Because that
	/// entry's day is indexed directly, it must exist in the dictionary. Earlier entries with state
	/// 0 become make-up days. For example, with days 1 to 4 in states [1,0,0,0], day 4 is current
	/// and claimable, days 2 and 3 are flagged, and the count is 2.
	/// </summary>
	void onGetNewSignBack (RemoteMessageVO data){
		GS2CGetNewSignBack msg = data.MsgData as GS2CGetNewSignBack;
		if (data.ErrorCode == 0) {

			mSignMonth = msg.month;
			mSignMaxDay = msg.day;
			mSignByRmbCost = msg.price;
			mDailySignDic.Clear();
			mSginRmbCount = 0;
			foreach (DailySignStaticVO svo in StaticDataModel.mStaticDailySignDic.Values) {
				DailySignVO svo2 = DailySignVO.Parse(svo);
				if (svo2.day <= msg.day){
					mDailySignDic[svo2.day] = svo2;
				}
			}

			for (int i = 0; i < msg.signState.Count; i++) {
				StNewSignInfo st = msg.signState[i];
                if (mDailySignDic.ContainsKey(st.day)){
                    mDailySignDic[st.day].state = st.state;
                }

				if (i == msg.signState.Count - 1) {
					mDailySignDic[st.day].isCurDay = true;
					mCurScrollDay = mDailySignDic[st.day].day;
					if (st.state == 0) {
						//有奖励可领
						mCanGetDailyReward = true;
					}else
						mCanGetDailyReward = false;
				}else{
					if (st.state == 0){
						mDailySignDic[st.day].buQian = true;
						mSginRmbCount++;
					}
				}
			}
			// Opens the daily sign-in window only after the dictionary is built; no facade notice
			// is sent for this reply.
			Common.ui.SwitchWin("UI/Activity/DailySginWin", null, true, false);
		}
	}

	public void DoGetNewSignAsk () {
		C2GSGetNewSignAsk msg = new C2GSGetNewSignAsk();
		Common.gServer.SendMsg(msg, false);
	}
	#endregion

	#region --七日签到--
	/// <summary>
	/// Only posts success; no local state changes.
	/// </summary>
	void onGetSignRewardBack (RemoteMessageVO data){

		if (data.ErrorCode == 0) {
			Common.facade.SendNotification(ActivityNote.MV_GET_SIGN_REWARD_SUCC);
		}
	}

	//请求领取签到奖励
	public void DoGetSignRewardAsk () {
		C2GSGetSignRewardAsk msg = new C2GSGetSignRewardAsk();
		Common.gServer.SendMsg(msg, false);
	}

	/// <summary>
	/// The scroll day is clamped: days below 7 keep their value, day 7 stays 7, and anything past 7
	/// becomes 8, so day 10 gives 8. One entry is built per static key, plus one extra entry for
	/// msg.day once it passes 7.
	/// </summary>
	void onGetSignBack (RemoteMessageVO data){
		GS2CGetSignBack msg = data.MsgData as GS2CGetSignBack;
		if (data.ErrorCode == 0) {
			mSevenList.Clear();
			//接口奇葩，保证最大为第7天，所以写成下面的样子
			mScrollDay = msg.day < 7 ? msg.day : 7;
			if(msg.day > 7){
				mScrollDay = 8;
			}

			mCanGetReward = msg.state == 0 ? true : false;

			foreach (int key in StaticDataModel.mStaticSevenDic.Keys) {
				initSeven(msg, key);
			}

			if (msg.day > 7){
				initSeven(msg, msg.day);
			}

            Common.facade.SendNotification(ActivityNote.MV_GET_SIGN_SUCC);

			Common.ui.OpenPopUpWindow("UI/Activity/SevenDayPop", true,true);
		}
	}

	/// <summary>
	/// mRemainDay is set on every call from the same reply field. Days before the current day count
	/// as claimed (1), later days as unsigned (-1), and the current day takes the server state. For
	/// example, with st.day 3, state 0 and fristFlag 1: day 1 is 1 and not first, day 2 is 1 and
	/// first, day 3 is 0 and first, and day 5 is -1 and first.
	/// </summary>
	void initSeven (GS2CGetSignBack st, int key) {
		mRemainDay = st.days;
		//静态数据库默认配置到第七天
		int day = key;	
		// The static table is looked up no further than day 7, so later days reuse day 7's row
		// and keep their own day number on the entry.
		if (day > 7){
			key = 7;
		}
		SevenVO svo = SevenVO.Parse(key, StaticDataModel.mStaticSevenDic[key]);
		//复制数据更改状态
		svo.day = svo.local.day;

		if (day > 7) {
			svo.day = day;
		}
		//通过当前签到天数判断状态
		if (st.day < svo.day){
			//未签到
			svo.state = -1;	
		}
		else if (st.day > svo.day){
			//已领
			svo.state = 1;
		}else{
			//判断当前签到状态
			svo.state = st.state;	//0未领， 1 已领
		}
		
		// An entry can be first only if its day is past fristFlag; days beyond 7 are then forced
		// to false.
		if (svo.day <= st.fristFlag){
			//不可领
			svo.isFirst = false;
		}else if (svo.day > st.fristFlag){
			//可领
			svo.isFirst = true;
		}
		if (svo.day > 7)
			svo.isFirst = false;
		mSevenList.Add(svo);
	}

	//签到
	public void DoGetSignAsk () {
		C2GSGetSignAsk msg = new C2GSGetSignAsk();
		Common.gServer.SendMsg(msg, false);
	}
	#endregion

	#region --宝箱抽倍--
	/// <summary>
	/// Replaces the reward list with the dropped items. Unlike most handlers, a failure posts its
	/// own notice.
	/// </summary>
	void onBuyMagicBoxBack (RemoteMessageVO data){
		GS2CBuyMagicBoxBack msg = data.MsgData as GS2CBuyMagicBoxBack;
		if (data.ErrorCode == 0) {
			mRewardList.Clear();
			for (int i = 0; i < msg.items.Count; i++) {
				RewardDropVO vo = RewardDropVO.Parse(msg.items[i]);
				mRewardList.Add(vo);
			}
			Common.facade.SendNotification(ActivityNote.MV_BUY_MAGIC_BOX_SUCC);
		}else
			Common.facade.SendNotification(ActivityNote.MV_BUY_MAGIC_BOX_FAIL);
	}

	public void DoBuyMagicBoxAsk (int id) {
		C2GSBuyMagicBoxAsk msg = new C2GSBuyMagicBoxAsk(id);
		Common.gServer.SendMsg(msg, false);
	}

	/// <summary>
	/// Rebuilds the chest list from the server's purchase info. Each type must exist in the static
	/// chest table, because ChestVO.Parse indexes it directly.
	/// </summary>
	void onGetMagicBoxBack (RemoteMessageVO data){
		GS2CGetMagicBoxBack msg = data.MsgData as GS2CGetMagicBoxBack;
		if (data.ErrorCode == 0) {
			mChestList.Clear();
			for (int i = 0; i < msg.buyInfo.Count; i++) {
				mChestList.Add(ChestVO.Parse(msg.buyInfo[i]));
			}
            Common.facade.SendNotification(ActivityNote.MV_GET_MAGIC_BOX_SUCC);
		}
	}

	public void DoGetMagicBoxAsk () {
		C2GSGetMagicBoxAsk msg = new C2GSGetMagicBoxAsk();
		Common.gServer.SendMsg(msg, false);
	}
	#endregion

	/// <summary>
	/// Keeps no state; it only reports success or failure by notice.
	/// </summary>
	void onBuyCoinBack (RemoteMessageVO data){
		GS2CBuyCoinBack msg = data.MsgData as GS2CBuyCoinBack;
		if (data.ErrorCode == 0) {
            Common.facade.SendNotification(ActivityNote.MV_BUY_COIN_SUCC);
		}else
			Common.facade.SendNotification(ActivityNote.MV_BUY_COIN_FAIL);
	}

	public void DoBuyCoinAsk (int id) {
		C2GSBuyCoinAsk msg = new C2GSBuyCoinAsk(id);
		Common.gServer.SendMsg(msg, false);
	}
}

public class ChestVO {
	public int id;
	public int num;		//免费好剩余
	public int leftTimes;//购买次数
	public ChestStaticVO local;

	/// <summary>
	/// Takes the id from the server's type and binds the static row for it, so an unknown type
	/// throws a KeyNotFoundException.
	/// </summary>
	public static ChestVO Parse (StMagicBoxBuyInfo st) {
		ChestVO vo = new ChestVO();
		vo.id = st.type;
		vo.num = st.freeNum;
		vo.leftTimes = st.buyCount;
		vo.local = StaticDataModel.mStaticChestDic[vo.id];
		return vo;
	}
}

public class CoinVO {
	public int id;
	public BuyCoinStaticVO local;

	/// <summary>
	/// Binds the static coin row by id, which must exist in the table.
	/// </summary>
	public static CoinVO Parse (int id){
		CoinVO svo = new CoinVO();
		svo.id = id;
		svo.local = StaticDataModel.mStaticBuyCoinDic[id];
		return svo;
	}
}

public class DailySignVO {
	public int day;				//天数
	public int state;			//签到状态	0本日可补签	1已完成签到	2未完成	
	public DailySignStaticVO local;
	public bool buQian = false;		//是否能补签
	public bool isCurDay = false;	//是否是当前日（是否能领取）

	/// <summary>
	/// Fresh entries start at state 2 with both flags cleared, until the daily sign-in reply
	/// overwrites them with server states.
	/// </summary>
	public static DailySignVO Parse (DailySignStaticVO mvo) {
		DailySignVO vo = new DailySignVO();
		vo.local = mvo;
		vo.day = mvo.day;
		vo.state = 2;
		vo.buQian = false;
		vo.isCurDay = false;
		return vo;
	}
}

public class SevenVO {
	public int id;
	public int state;	//状态， -1未签 0未领 1已领
	public bool isFirst;//是否为第一次领可以双倍
	public int day;
	public SevenStaticVO local;

	/// <summary>
	/// Sets only id and the static row; day, state and isFirst are filled in by initSeven.
	/// </summary>
	public static SevenVO Parse (int id, SevenStaticVO localvo) {
		SevenVO vo = new SevenVO();
		
		vo.id = id;
		vo.local = localvo;
		return vo;
	}
}

public class SignCountVO {
	public int day;
	public int state;	//0有状态未领	1已领
	public SignCountStaticVO local;

	/// <summary>
	/// State 2 marks a day the server has not reported; server entries replace it with 0 or 1.
	/// </summary>
	public static SignCountVO Parse (SignCountStaticVO mvo) {
		SignCountVO svo = new SignCountVO();
		svo.local = mvo;
		svo.day = mvo.day;
		svo.state = 2;
		return svo;
	}
}
