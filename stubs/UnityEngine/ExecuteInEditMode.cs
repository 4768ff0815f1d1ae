// Stand-in for Unity's UnityEngine.ExecuteInEditMode attribute (editor only; no effect here).
using System;

namespace UnityEngine
{
	public sealed class ExecuteInEditMode : Attribute
	{
	}
}
