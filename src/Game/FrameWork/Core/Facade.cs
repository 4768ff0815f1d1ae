using System.Collections.Generic;
using Game.FrameWork.Interfaces;

namespace Game.FrameWork.Core
{
    /// <summary>
    /// Holds the models by name and hands each notice to every registered responder whose list
    /// holds its name.
    /// </summary>
    public class Facade
    {
        private Dictionary<string, Model> mModelDic = new Dictionary<string, Model>();
        private List<INoticeResponder> mResponderList = new List<INoticeResponder>();

        public void RegisterModel(string name, Model model)
        {
            mModelDic[name] = model;
        }

        /// <summary>
        /// Returns null for a name never registered.
        /// </summary>
        public Model RetrieveModel(string name)
        {
            Model model;
            mModelDic.TryGetValue(name, out model);
            return model;
        }

        /// <summary>
        /// A responder registered twice is still held, and notified, once.
        /// </summary>
        public void RegisterResponder(INoticeResponder responder)
        {
            if (responder != null && !mResponderList.Contains(responder))
            {
                mResponderList.Add(responder);
            }
        }

        public void RemoveResponder(INoticeResponder responder)
        {
            mResponderList.Remove(responder);
        }

        /// <summary>
        /// Handlers open and close windows, so responders come and go during a send: the send walks
        /// the responders held when it began and skips any removed meanwhile; one added meanwhile
        /// hears only later notices.
        /// </summary>
        public void SendNotification(string name, object body = null)
        {
            INotification note = new Notification(name, body);
            INoticeResponder[] responders = mResponderList.ToArray();
            for (int i = 0; i < responders.Length; i++)
            {
                INoticeResponder responder = responders[i];
                if (!mResponderList.Contains(responder))
                {
                    continue;
                }
                IList<string> list = responder.NotificationList();
                if (list != null && list.Contains(name))
                {
                    responder.NotifyHandler(note);
                }
            }
        }
    }
}
