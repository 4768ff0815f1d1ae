// Stand-in for Unity's UnityEngine.AddComponentMenu attribute (editor information only).
using System;

namespace UnityEngine
{
	public sealed class AddComponentMenu : Attribute
	{
		public AddComponentMenu(string menuName)
		{
		}
	}
}
