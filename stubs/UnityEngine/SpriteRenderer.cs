// Stand-in for Unity's UnityEngine.SpriteRenderer (holds its sprite and colour).
namespace UnityEngine
{
	public sealed class SpriteRenderer : Renderer
	{
		public Sprite sprite;
		public Color color = Color.white;
	}
}
