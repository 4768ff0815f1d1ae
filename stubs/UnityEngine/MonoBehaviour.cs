// Stand-in for Unity's UnityEngine.MonoBehaviour (script component: messages by name, coroutines).
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	public class MonoBehaviour : Behaviour
	{
		// Messages found by name on a type (public or private, here or in a base class).
		static readonly Dictionary<(Type, string, bool), MethodInfo> s_Messages = new Dictionary<(Type, string, bool), MethodInfo>();

		internal bool m_Awoken;
		internal bool m_Started;
		internal bool m_OnEnableCalled;

		// Awake once the object is active, then OnEnable / OnDisable as it runs or stops running;
		// an object going inactive also ends the coroutines, as Unity does.
		internal void UpdateState(bool goActive)
		{
			if (!goActive)
			{
				PlayerLoop.StopCoroutines(this, null);
				if (m_OnEnableCalled)
				{
					m_OnEnableCalled = false;
					CallMessage("OnDisable", null);
				}
				return;
			}
			if (!m_Awoken)
			{
				m_Awoken = true;
				CallMessage("Awake", null);
				if (m_Destroyed)
					return;
			}
			bool run = enabled && m_GameObject.activeInHierarchy;
			if (run && !m_OnEnableCalled)
			{
				m_OnEnableCalled = true;
				CallMessage("OnEnable", null);
			}
			else if (!run && m_OnEnableCalled)
			{
				m_OnEnableCalled = false;
				CallMessage("OnDisable", null);
			}
		}

		// Calls the method of that name if the type has one (with no parameter, or one when a value
		// is given); an exception is logged as Unity does. A method returning IEnumerator (Start)
		// runs as a coroutine.
		internal bool CallMessage(string message, object value)
		{
			MethodInfo m = FindMethod(GetType(), message, value != null);
			if (m == null)
				return false;
			try
			{
				object[] args = m.GetParameters().Length == 0 ? null : new object[] { value };
				object result = m.Invoke(this, args);
				IEnumerator routine = result as IEnumerator;
				if (routine != null)
					StartCoroutine(routine);
			}
			catch (TargetInvocationException e)
			{
				Debug.LogException(e.InnerException);
			}
			return true;
		}

		static MethodInfo FindMethod(Type type, string name, bool withArg)
		{
			var key = (type, name, withArg);
			MethodInfo found;
			if (s_Messages.TryGetValue(key, out found))
				return found;
			const BindingFlags flags = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly;
			for (Type t = type; t != null && found == null && t != typeof(MonoBehaviour); t = t.BaseType)
			{
				foreach (MethodInfo m in t.GetMethods(flags))
				{
					if (m.Name != name || m.IsGenericMethodDefinition)
						continue;
					int count = m.GetParameters().Length;
					if (count == 0 || (withArg && count == 1))
					{
						found = m;
						if (count == (withArg ? 1 : 0))
							break;
					}
				}
			}
			s_Messages[key] = found;
			return found;
		}

		public Coroutine StartCoroutine(IEnumerator routine)
		{
			if (routine == null)
				throw new NullReferenceException("routine is null");
			return PlayerLoop.StartCoroutine(this, routine, null);
		}

		public Coroutine StartCoroutine(string methodName, object value = null)
		{
			MethodInfo m = FindMethod(GetType(), methodName, value != null);
			if (m == null)
			{
				Debug.LogError("Coroutine '" + methodName + "' couldn't be started!");
				return null;
			}
			object[] args = m.GetParameters().Length == 0 ? null : new object[] { value };
			IEnumerator routine;
			try
			{
				routine = m.Invoke(this, args) as IEnumerator;
			}
			catch (TargetInvocationException e)
			{
				Debug.LogException(e.InnerException);
				return null;
			}
			return PlayerLoop.StartCoroutine(this, routine, methodName);
		}

		// As Unity: stops the coroutines started by this name (StartCoroutine(string)).
		public void StopCoroutine(string methodName)
		{
			PlayerLoop.StopCoroutines(this, methodName);
		}

		public void StopCoroutine(IEnumerator routine)
		{
			foreach (Coroutine c in PlayerLoop.s_Coroutines)
			{
				if (ReferenceEquals(c.m_Owner, this) && c.m_Routine == routine)
					c.Stop();
			}
		}

		public void StopCoroutine(Coroutine routine)
		{
			if (routine != null && ReferenceEquals(routine.m_Owner, this))
				routine.Stop();
		}	}
}
