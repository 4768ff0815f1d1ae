// Stand-in for Unity's UnityEngine.Texture2D (a blank image of a given size).
namespace UnityEngine
{
	public class Texture2D : Texture
	{
		public Texture2D(int width, int height)
		{
			this.width = width;
			this.height = height;
			name = string.Empty;
		}
	}
}
