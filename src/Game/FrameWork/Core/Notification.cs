/*
 * A read-only notice: Facade.SendNotification builds one per send and passes that same instance to
 * every responder whose list holds its name.
 */
using Game.FrameWork.Interfaces;

namespace Game.FrameWork.Core
{
    internal class Notification : INotification
    {
        private string mType;
        private object mBody;

        public Notification(string type, object body)
        {
            mType = type;
            mBody = body;
        }

        public string Type
        {
            get { return mType; }
        }

        public object Body
        {
            get { return mBody; }
        }
    }
}
