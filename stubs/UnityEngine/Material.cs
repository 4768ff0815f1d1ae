// Stand-in for Unity's UnityEngine.Material (holds its shader and settings; draws nothing).
using System.Collections.Generic;

namespace UnityEngine
{
	public class Material : Object
	{
		readonly Dictionary<string, Vector2> m_Offsets = new Dictionary<string, Vector2>();
		readonly Dictionary<string, Vector2> m_Scales = new Dictionary<string, Vector2>();

		public Material(Shader shader)
		{
			this.shader = shader;
			name = string.Empty;
		}

		public Shader shader { get; set; }
		/// <summary>
		/// Starts at 0 here; Unity returns the shader's queue until set.
		/// </summary>
		public int renderQueue { get; set; }
		public Texture mainTexture { get; set; }

		public void SetTextureOffset(string propertyName, Vector2 offset)
		{
			m_Offsets[propertyName] = offset;
		}

		public void SetTextureScale(string propertyName, Vector2 scale)
		{
			m_Scales[propertyName] = scale;
		}
	}
}
