// Stand-in for Unity's UnityEngine.HideInInspector attribute (a field the inspector does not set,
// so the serialized-field filling leaves it alone).
using System;

namespace UnityEngine
{
	[AttributeUsage(AttributeTargets.Field)]
	public sealed class HideInInspector : Attribute
	{
	}
}
