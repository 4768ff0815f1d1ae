// Stand-in for Unity's UnityEngine.Collider (what a touch hits; no physics here).
namespace UnityEngine
{
	public class Collider : Component
	{
		public bool enabled = true;
	}
}
