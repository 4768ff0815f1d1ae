using System;
using System.Collections.Generic;
using System.Reflection;
using Game.FrameWork.Core;
using Game.FrameWork.Interfaces;
using SoyEngine;

namespace Game.Tests
{
    /// <summary>
    /// The game's facade as the rule tests use it: a model of the test's own on it, and replies
    /// delivered as GameServer delivers them; Common's static fields kept and put back.
    /// </summary>
    public static class RuleFacade
    {
        /// <summary>
        /// Runs body with a new T and a log of the notices named, both on the game's facade (made
        /// if there is none yet), then takes both off it and puts back the facade found.
        /// </summary>
        public static void WithModel<T>(Action<T, NoticeLog> body, params string[] notices) where T : Model, INoticeResponder, new()
        {
            AppFacade before = Common.facade;
            if (Common.facade == null)
            {
                Common.facade = AppFacade.Instance();
            }
            T model = new T();
            NoticeLog log = new NoticeLog(notices);
            Common.facade.RegisterResponder(log);
            try
            {
                body(model, log);
            }
            finally
            {
                Common.facade.RemoveResponder(log);
                Common.facade.RemoveResponder(model);
                Common.facade = before;
            }
        }

        /// <summary>Common's static fields (all but constants and read-only ones) as they are now.</summary>
        public static Dictionary<FieldInfo, object> KeepCommon()
        {
            Dictionary<FieldInfo, object> kept = new Dictionary<FieldInfo, object>();
            foreach (FieldInfo f in typeof(Common).GetFields(BindingFlags.Public | BindingFlags.Static))
            {
                if (!f.IsLiteral && !f.IsInitOnly)
                {
                    kept[f] = f.GetValue(null);
                }
            }
            return kept;
        }

        /// <summary>Puts Common's static fields back as KeepCommon found them.</summary>
        public static void PutBackCommon(Dictionary<FieldInfo, object> kept)
        {
            foreach (KeyValuePair<FieldInfo, object> pair in kept)
            {
                pair.Key.SetValue(null, pair.Value);
            }
        }

        /// <summary>
        /// A reply as GameServer delivers it: the decoder's notice name with the RemoteMessageVO as body.
        /// </summary>
        public static void Deliver(int msgId, int errorCode, IRemoteStruct msg)
        {
            Common.facade.SendNotification(RemoteDecoders.messageDic[msgId].NotificationType, new RemoteMessageVO(msgId, errorCode, msg));
        }
    }
}
