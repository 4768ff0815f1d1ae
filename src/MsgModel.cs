/*
 * Keeps the player's message list in step with the game server. Requests go out through
 * Common.gServer, and replies reach NotifyHandler because the constructor registers the model with
 * the facade. A successful list reply replaces the whole list, and a successful delete reply only
 * sends a notification. Replies with a nonzero ErrorCode change nothing.
 */
using UnityEngine;
using System.Collections.Generic;
using Game.FrameWork.Core;
using Game.FrameWork.Interfaces;

public class MsgModel : Game.FrameWork.Core.Model, INoticeResponder
{ 
	public const string NAME = "MsgModel";
	private List<MsgVO> mMsgList = new List<MsgVO>();     // 新消息

	public MsgModel() : base()
	{
		Common.facade.RegisterResponder(this);
	}

	/// <summary>
	/// Instance field initializers run before the constructor body, so this list is already set
	/// when the constructor registers the model.
	/// </summary>
	private IList<string> _noticeList = new string[]
	{
		RemoteNotification.GetMessageBack,
		RemoteNotification.DeletMessageBack
	};

	public List<MsgVO> msgList
	{
		// Returns the live list, so callers see each replacement, and any change they make alters
		// the model.
		get{return mMsgList;}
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
		case RemoteNotification.GetMessageBack:
			onGetMessageBackSucc(note.Body as RemoteMessageVO);
			break;

		case RemoteNotification.DeletMessageBack:
			onDeletMessageBack(note.Body as RemoteMessageVO);
			break;
		}
	}
	#endregion

	private void onDeletMessageBack(RemoteMessageVO data)
	{
		GS2CDeletMessageBack retData = data.MsgData as GS2CDeletMessageBack;
		if(data.ErrorCode == 0)
		{
			// mMsgList is not edited on delete; only the notification goes out.
			Common.facade.SendNotification(MsgNote.MV_DELETE_MESSAGE_SUCC);
		}
 	}

	// 删除某条消息
	public void DoDeletMessageAsk(long id)
	{
		C2GSDeletMessageAsk ask = new C2GSDeletMessageAsk(id);
		Common.gServer.SendMsg(ask);
	} 

	// 得到消息信息
	private void onGetMessageBackSucc(RemoteMessageVO data)
	{
		GS2CGetMessageBack retData = data.MsgData as GS2CGetMessageBack;

		if(data.ErrorCode == 0)
		{
			mMsgList.Clear();
			for(int i=0;i<retData.stMessageInfos.Count;i++)
			{
				MsgVO vo = MsgVO.Parse(retData.stMessageInfos[i]);
				mMsgList.Add(vo);
			}
			Common.facade.SendNotification(MsgNote.MV_GET_MESSAGE_LIST_SUCC);
		}
	}
	
	// 获取消息列表
	public void DoGetMessageAsk()
	{
		Common.gServer.SendMsg(new C2GSGetMessageAsk());
	}
}
