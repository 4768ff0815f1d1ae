/*
 * Keeps every notification the facade delivers to it in arrival order, answering the facade with
 * the names given when it was made; tests read notes afterwards or react through onNote.
 */
using System;
using System.Collections.Generic;
using Game.FrameWork.Interfaces;

namespace Game.Tests
{
    // A responder that records the notices it listens to, and runs onNote on each.
    public class NoticeLog : INoticeResponder
    {
        public List<INotification> notes = new List<INotification>();
        public Action<INotification> onNote;
        private IList<string> mNames;

        /// <summary>
        /// With no names given the list is empty, so the facade delivers nothing to it.
        /// </summary>
        public NoticeLog(params string[] names)
        {
            mNames = names;
        }

        public IList<string> NotificationList()
        {
            return mNames;
        }

        public void NotifyHandler(INotification note)
        {
            notes.Add(note);
            if (onNote != null)
            {
                onNote(note);
            }
        }
    }
}
