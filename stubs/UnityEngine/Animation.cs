// Stand-in for Unity's UnityEngine.Animation (legacy animation; plays nothing).
namespace UnityEngine
{
	public sealed class Animation : Behaviour
	{
		public bool Play()
		{
			return true;
		}

		public bool Play(string animation)
		{
			return true;
		}
	}
}
