// Stand-in for Unity's player loop: the host calls RunFrame once a frame (all on its thread).
using System;
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
	public static class PlayerLoop
	{
		// Called after Application.LoadLevel has destroyed the scene, so the host builds the boot
		// object again.
		public static Action onLoadLevel;

		// Set by Application.Quit.
		public static bool quitRequested { get { return Application.s_QuitRequested; } }

		// While above 0 (objects being built), no Awake / OnEnable / OnDisable is sent.
		internal static int s_Suspend;

		internal static readonly List<Coroutine> s_Coroutines = new List<Coroutine>();

		static readonly List<KeyValuePair<Object, float>> s_Destroys = new List<KeyValuePair<Object, float>>();

		internal static bool s_LoadLevel;

		// One frame: the Java side's messages (UnitySendMessage), Start for new behaviours, Update,
		// coroutines, LateUpdate, then the destroys (and a level load) due at the end of the frame.
		public static void RunFrame()
		{
			Time.NextFrame();
			com.unity3d.player.UnityPlayer.DeliverMessages();

			List<MonoBehaviour> behaviours = Running();
			foreach (MonoBehaviour b in behaviours)
			{
				if (!b.m_Started && IsRunning(b))
				{
					b.m_Started = true;
					b.CallMessage("Start", null);
				}
			}
			foreach (MonoBehaviour b in behaviours)
			{
				if (b.m_Started && IsRunning(b))
					b.CallMessage("Update", null);
			}

			foreach (Coroutine c in s_Coroutines.ToArray())
			{
				if (!c.m_Done && c.Ready())
					c.Resume();
			}
			s_Coroutines.RemoveAll(c => c.m_Done);

			foreach (MonoBehaviour b in Running())
			{
				if (b.m_Started)
					b.CallMessage("LateUpdate", null);
			}

			DestroyDue();

			if (s_LoadLevel)
			{
				s_LoadLevel = false;
				foreach (GameObject root in GameObject.s_Roots.ToArray())
					DestroyNow(root);
				s_Destroys.Clear();
				if (onLoadLevel != null)
					onLoadLevel();
			}
		}

		static bool IsRunning(MonoBehaviour b)
		{
			return !b.m_Destroyed && b.m_OnEnableCalled;
		}

		// The enabled behaviours on active objects of the scene, in hierarchy order.
		static List<MonoBehaviour> Running()
		{
			List<MonoBehaviour> list = new List<MonoBehaviour>();
			foreach (GameObject root in GameObject.s_Roots.ToArray())
				Collect(root, list);
			return list;
		}

		static void Collect(GameObject go, List<MonoBehaviour> list)
		{
			if (!go.activeSelf)
				return;
			foreach (Component c in go.m_Components)
			{
				MonoBehaviour mb = c as MonoBehaviour;
				if (mb != null && IsRunning(mb))
					list.Add(mb);
			}
			foreach (Transform child in go.transform.m_Children)
				Collect(child.gameObject, list);
		}

		internal static Coroutine StartCoroutine(MonoBehaviour owner, IEnumerator routine, string methodName)
		{
			if (routine == null)
				return null;
			if (owner.m_Destroyed || owner.gameObject.m_IsAsset || !owner.gameObject.activeInHierarchy)
			{
				Debug.LogError("Coroutine couldn't be started because the the game object '" + owner.name + "' is inactive!");
				return null;
			}
			Coroutine c = new Coroutine(owner, routine, methodName);
			s_Coroutines.Add(c);
			c.Resume();
			return c;
		}

		// Stops the owner's coroutines started by that name, or all of them for a null name.
		internal static void StopCoroutines(MonoBehaviour owner, string methodName)
		{
			foreach (Coroutine c in s_Coroutines)
			{
				if (ReferenceEquals(c.m_Owner, owner) && (methodName == null || c.m_MethodName == methodName))
					c.Stop();
			}
		}

		internal static void ScheduleDestroy(Object o, float time)
		{
			s_Destroys.Add(new KeyValuePair<Object, float>(o, time));
		}

		// Destroys what is due, including what OnDestroy handlers destroy meanwhile.
		static void DestroyDue()
		{
			bool any = true;
			while (any)
			{
				any = false;
				foreach (KeyValuePair<Object, float> d in s_Destroys.ToArray())
				{
					if (d.Value > Time.time)
						continue;
					s_Destroys.Remove(d);
					DestroyNow(d.Key);
					any = true;
				}
			}
		}

		static void DestroyNow(Object o)
		{
			if (o.m_Destroyed)
				return;
			GameObject go = o as GameObject;
			if (go != null)
			{
				Transform t = go.transform;
				if (!ReferenceEquals(t.m_Parent, null))
				{
					t.m_Parent.m_Children.Remove(t);
					t.m_Parent = null;
				}
				else
				{
					GameObject.s_Roots.Remove(go);
				}
				DestroyTree(go);
				return;
			}
			Component c = o as Component;
			if (c is Transform)
			{
				Debug.LogError("Destroying the transform component is not permitted.");
				return;
			}
			if (c != null)
			{
				DestroyComponent(c);
				c.m_GameObject.m_Components.Remove(c);
				return;
			}
			o.m_Destroyed = true;
		}

		static void DestroyTree(GameObject go)
		{
			foreach (Component c in go.m_Components.ToArray())
				DestroyComponent(c);
			foreach (Transform child in go.transform.m_Children.ToArray())
				DestroyTree(child.gameObject);
			go.m_Destroyed = true;
		}

		static void DestroyComponent(Component c)
		{
			MonoBehaviour mb = c as MonoBehaviour;
			if (mb != null && !mb.m_Destroyed)
			{
				StopCoroutines(mb, null);
				if (mb.m_OnEnableCalled)
				{
					mb.m_OnEnableCalled = false;
					mb.CallMessage("OnDisable", null);
				}
				if (mb.m_Awoken)
					mb.CallMessage("OnDestroy", null);
			}
			c.m_Destroyed = true;
		}
	}
}
