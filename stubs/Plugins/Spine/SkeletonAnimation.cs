// Stands in for spine-unity's SkeletonAnimation: holds the animation it plays and whether it loops.

public class SkeletonAnimation : SkeletonRenderer
{
	public string AnimationName;
	public bool loop;
}
