// Stand-in for Unity's UnityEngine.Renderer (holds its material and sorting; draws nothing).
namespace UnityEngine
{
	public class Renderer : Component
	{
		// A renderer's material as its prefab holds it: the code only sets values on it.
		public Material material = new Material(null);
		public int sortingOrder;
		public bool enabled = true;
	}
}
