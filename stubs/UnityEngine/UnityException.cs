// Stand-in for Unity's UnityEngine.UnityException (what the engine throws).
using System;

namespace UnityEngine
{
	public class UnityException : Exception
	{
		public UnityException(string message) : base(message)
		{
		}
	}
}
