/*
 * Sends evolution, hecheng item and skin compose requests to the game server and passes each reply
 * on to the UI as a success or failure notification. The constructor registers the model as a
 * responder. NotificationList names the three reply types it handles, and NotifyHandler sends each
 * type to its handler. Each Do...Ask method only sends a message and keeps no state, so a reply is
 * matched to its request only by notice type.
 */
using System;
using System.Collections.Generic;
using Game.FrameWork.Core;
using Game.FrameWork.Interfaces;

public class EvolveModel : Model,INoticeResponder
{
    public const string NAME = "EvolveModel";

    /// <summary>
    /// Each entry has a matching case in NotifyHandler, so adding a reply type needs both an entry
    /// here and a case there.
    /// </summary>
    private IList<string> _noticeList = new string[] {
        "remote_notice_EvoLutionBack",
        "remote_notice_GetHechengItemBack",
        "remote_notice_ComposeSkin"
    };

    public EvolveModel()
        : base()
    {
        Common.facade.RegisterResponder(this);
    }

    public IList<string> NotificationList()
    {
        return _noticeList;
    }

    public void NotifyHandler(INotification note)
    {
        // A notice type that matches none of the three cases has no effect.
        switch (note.Type)
        {
            case "remote_notice_EvoLutionBack":
                onEvoLutionBack(note.Body as RemoteMessageVO);
                break;
            case "remote_notice_GetHechengItemBack":
                onGetHechengItemBack(note.Body as RemoteMessageVO);
                break;
            case "remote_notice_ComposeSkin":
                onComposeSkinSucc(note.Body as RemoteMessageVO);
                break;
        }
    }

    private void onComposeSkinSucc(RemoteMessageVO data)
    {
        GS2CComposeSkin msg = data.MsgData as GS2CComposeSkin;
        // Only ErrorCode 0 counts as success. Any other value, positive or negative, raises the
        // fail notice, and the evolution and hecheng handlers follow the same rule.
        if (data.ErrorCode == 0)
        {
            Common.facade.SendNotification("mv_compose_succ");
        }
        else
        {
            Common.facade.SendNotification("mv_compose_fail");
        }
    }

    public void DoComposeSkinAsk(int id)
    {
        // No local state changes here; the outcome is known only when onComposeSkinSucc receives
        // the reply.
        Common.gServer.SendMsg(new C2GSComposeSkin(id), false);
    }

    private void onEvoLutionBack(RemoteMessageVO data)
    {
        GS2CEvoLutionBack msg = data.MsgData as GS2CEvoLutionBack;
        if (data.ErrorCode == 0)
        {
            Common.facade.SendNotification("mv_evolution_succ");
        }else
        {
            Common.facade.SendNotification("mv_evolution_fail");
        }
    }

    public void DoEvoLutionAsk(int id)
    {
        Common.gServer.SendMsg(new C2GSEvoLutionAsk(id), false);
    }

    private void onGetHechengItemBack(RemoteMessageVO data)
    {
        if (data.ErrorCode == 0)
        {
            Common.facade.SendNotification("mv_get_hecheng_item_succ");
        }else
        {
            Common.facade.SendNotification("mv_get_hecheng_item_fail");
        }
    }

    public void DoGetHechengItemAsk(int id)
    {
        Common.gServer.SendMsg(new C2GSGetHechengItemAsk(id), false);
    }

}
