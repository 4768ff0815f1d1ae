// Stands in for NGUI's UITexture: holds the texture it shows.
using UnityEngine;

public class UITexture : UIBasicSprite
{
	public Texture mainTexture;

	/// <summary>
	/// Takes the texture's own size.
	/// </summary>
	public override void MakePixelPerfect()
	{
		if (mainTexture == null) return;
		width = mainTexture.width;
		height = mainTexture.height;
	}
}
