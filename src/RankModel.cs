/*
 * Holds the current leaderboard. DoGetRankAsk sends the request. The GetRankBack reply reaches
 * NotifyHandler because the constructor registers the model, and it replaces rankList and sends
 * MV_GET_RANK_SUCC. A nonzero ErrorCode leaves the list unchanged.
 */
using System.Collections.Generic;
using Game.FrameWork.Core;
using Game.FrameWork.Interfaces;

public class RankModel : Game.FrameWork.Core.Model, INoticeResponder
{ 
	public const string NAME = "RankModel";
	private List<RankVO> mRankList = new List<RankVO>();  

	public RankModel() : base()
	{
		Common.facade.RegisterResponder(this);
	}

	private IList<string> _noticeList = new string[]
	{
		RemoteNotification.GetRankBack
	};
	
	public List<RankVO> rankList
	{
		get{return mRankList;}
	}
	
	#region INoticeResponder implementation
	public IList<string> NotificationList ()
	{
		return this._noticeList;
	}
	
	public void NotifyHandler (Game.FrameWork.Interfaces.INotification note)
	{
		switch(note.Type)
		{
		case RemoteNotification.GetRankBack:
			onGetRankBack(note.Body as RemoteMessageVO);
			break;
		}
	}
	#endregion
	
	//  得到排行级别的信息
	private void onGetRankBack(RemoteMessageVO data)
	{
		GS2CGetRankBack retData = data.MsgData as GS2CGetRankBack;

		if(data.ErrorCode == 0)
		{
			mRankList.Clear();
			for(int i=0; i<retData.rank.Count; i++)
			{
				// rank, sex and cosDiyList are parallel lists read at the same index, so sex and
				// cosDiyList need at least as many entries as rank.
				RankVO vo = RankVO.Parse(retData.rank[i], retData.sex[i], retData.cosDiyList[i]);
				mRankList.Add(vo);
			}
			Common.facade.SendNotification(RankNote.MV_GET_RANK_SUCC);
		}
	}
	
	// 获取排行级别的信息  ： 0 总榜  1 日榜  2 周榜   ： 进入游戏时，请求
	public void DoGetRankAsk(int type)
	{
		Common.gServer.SendMsg(new C2GSGetRankAsk( type ));
	}
}
