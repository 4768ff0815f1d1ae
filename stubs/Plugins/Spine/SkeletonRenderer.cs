// Stands in for spine-unity's SkeletonRenderer: holds the skeleton data it shows.
using UnityEngine;

public class SkeletonRenderer : MonoBehaviour
{
	public SkeletonDataAsset skeletonDataAsset;

	/// <summary>
	/// Rebuilds the skeleton from skeletonDataAsset; nothing is drawn here.
	/// </summary>
	public virtual void Reset()
	{
	}
}
