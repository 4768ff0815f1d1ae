// Stands in for spine-unity's SkeletonDataAsset: the skeleton JSON, its atlases and mix settings.
using UnityEngine;

public class SkeletonDataAsset : ScriptableObject
{
	public AtlasAsset[] atlasAssets;
	public TextAsset skeletonJSON;
	public float scale = 0.01f;
	public string[] fromAnimation = new string[0];
	public string[] toAnimation = new string[0];
	public float[] duration = new float[0];
}
