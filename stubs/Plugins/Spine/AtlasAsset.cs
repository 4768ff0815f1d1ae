// Stands in for spine-unity's AtlasAsset: an atlas text file and its materials.
using UnityEngine;

public class AtlasAsset : ScriptableObject
{
	public TextAsset atlasFile;
	public Material[] materials;
}
