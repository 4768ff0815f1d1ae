// Stand-in for Unity's UnityEngine.Renderer (holds its material and sorting; draws nothing).
namespace UnityEngine
{
	public class Renderer : Component
	{
		public Material material;
		public int sortingOrder;
		public bool enabled = true;
	}
}
