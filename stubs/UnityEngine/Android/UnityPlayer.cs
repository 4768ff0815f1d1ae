// Stand-in for the Android player's Java class com.unity3d.player.UnityPlayer, its
// UnitySendMessage: what the phone's Java side answers reaches a GameObject of the scene by name
// and a method by name (SendMessage), on the main thread in the next frame, as Unity does.
using System.Collections.Concurrent;
using UnityEngine;

namespace com.unity3d.player
{
	public static class UnityPlayer
	{
		static readonly ConcurrentQueue<string[]> s_Messages = new ConcurrentQueue<string[]>();

		// Called from any thread.
		public static void UnitySendMessage(string gameObject, string methodName, string message)
		{
			s_Messages.Enqueue(new string[] { gameObject, methodName, message });
		}

		// The frame loop delivers what came since the last frame.
		internal static void DeliverMessages()
		{
			string[] m;
			while (s_Messages.TryDequeue(out m))
			{
				GameObject go = GameObject.Find(m[0]);
				if (go == null)
					Debug.LogWarning("UnitySendMessage: object " + m[0] + " not found");
				else
					go.SendMessage(m[1], m[2]);
			}
		}
	}
}
