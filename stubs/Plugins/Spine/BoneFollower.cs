// Stands in for spine-unity's BoneFollower (with the project's boneScale and SkeletonRenderer field): names the bone its object follows.
using UnityEngine;

public class BoneFollower : MonoBehaviour
{
	public SkeletonRenderer SkeletonRenderer;
	public string boneName;
	public bool followZPosition = true;
	public bool followBoneRotation = true;
	public float boneScale = 1f;
}
