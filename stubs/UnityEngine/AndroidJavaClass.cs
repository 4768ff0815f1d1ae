// Stand-in for Unity's UnityEngine.AndroidJavaClass (a Java class of the Android player).
namespace UnityEngine
{
	public class AndroidJavaClass : AndroidJavaObject
	{
		public AndroidJavaClass(string className) : base(className, true)
		{
			Debug.Log("AndroidJavaClass " + className);
		}
	}
}
