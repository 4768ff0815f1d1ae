// Stand-in for Unity's UnityEngine.Texture (an image asset; here only its size).
namespace UnityEngine
{
	public class Texture : Object
	{
		public virtual int width { get; set; }
		public virtual int height { get; set; }
	}
}
