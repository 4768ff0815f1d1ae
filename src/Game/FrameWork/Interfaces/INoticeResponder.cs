using System.Collections.Generic;

namespace Game.FrameWork.Interfaces
{
    /// <summary>
    /// Receives, through NotifyHandler, every notice whose name is in NotificationList while it is
    /// registered with the facade.
    /// </summary>
    public interface INoticeResponder
    {
        IList<string> NotificationList();
        void NotifyHandler(INotification note);
    }
}
