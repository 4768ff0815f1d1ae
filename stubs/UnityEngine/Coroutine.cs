// Stand-in for Unity's UnityEngine.Coroutine (a running coroutine of a MonoBehaviour).
using System;
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
	public sealed class Coroutine : YieldInstruction
	{
		internal readonly MonoBehaviour m_Owner;
		internal readonly IEnumerator m_Routine;
		// The name it was started by (StartCoroutine(string)), else null.
		internal readonly string m_MethodName;
		internal bool m_Done;

		// The routine and the IEnumerators it yielded, innermost on top.
		readonly Stack<IEnumerator> m_Stack = new Stack<IEnumerator>();
		object m_Wait;
		int m_YieldFrame;
		float m_ResumeTime;

		internal Coroutine(MonoBehaviour owner, IEnumerator routine, string methodName)
		{
			m_Owner = owner;
			m_Routine = routine;
			m_MethodName = methodName;
			m_Stack.Push(routine);
		}

		internal void Stop()
		{
			m_Done = true;
			m_Stack.Clear();
			m_Wait = null;
		}

		// Whether what it waits for has come: a later frame, and the time, the download or the
		// other coroutine it yielded.
		internal bool Ready()
		{
			if (Time.frameCount <= m_YieldFrame)
				return false;
			WWW www = m_Wait as WWW;
			if (www != null)
				return www.isDone;
			Coroutine other = m_Wait as Coroutine;
			if (other != null)
				return other.m_Done;
			if (m_Wait is WaitForSeconds)
				return Time.time >= m_ResumeTime;
			return true;
		}

		// Runs the routine up to its next yield (or its end).
		internal void Resume()
		{
			while (!m_Done)
			{
				if (m_Stack.Count == 0)
				{
					m_Done = true;
					return;
				}
				IEnumerator top = m_Stack.Peek();
				bool more;
				try
				{
					more = top.MoveNext();
				}
				catch (Exception e)
				{
					Debug.LogException(e);
					Stop();
					return;
				}
				if (m_Done)
					return;
				if (!more)
				{
					m_Stack.Pop();
					continue;
				}
				object yielded = top.Current;
				IEnumerator nested = yielded as IEnumerator;
				if (nested != null)
				{
					m_Stack.Push(nested);
					continue;
				}
				m_Wait = yielded;
				m_YieldFrame = Time.frameCount;
				WaitForSeconds wait = yielded as WaitForSeconds;
				if (wait != null)
					m_ResumeTime = Time.time + wait.m_Seconds;
				return;
			}
		}
	}
}
