// Stand-in for Unity's UnityEngine.KeyCode (the keys the code names, with Unity's values).
namespace UnityEngine
{
	public enum KeyCode
	{
		Escape = 27,
		E = 101,
		Q = 113,
		R = 114,
		W = 119
	}
}
