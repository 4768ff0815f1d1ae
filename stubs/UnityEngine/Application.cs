// Stand-in for Unity's UnityEngine.Application (an Android player run by the host).
using System.IO;

namespace UnityEngine
{
	public static class Application
	{
		public delegate void LogCallback(string condition, string stackTrace, LogType type);

		internal static LogCallback s_LogCallback;
		internal static bool s_QuitRequested;

		static int s_TargetFrameRate = 30;

		public static int targetFrameRate
		{
			get { return s_TargetFrameRate; }
			set { s_TargetFrameRate = value; }
		}

		public static bool isPlaying
		{
			get { return true; }
		}

		public static RuntimePlatform platform
		{
			get { return RuntimePlatform.Android; }
		}

		// The folder "persistentData" in the working folder (created).
		public static string persistentDataPath
		{
			get
			{
				string path = Path.Combine(Directory.GetCurrentDirectory(), "persistentData");
				Directory.CreateDirectory(path);
				return path;
			}
		}

		public static void RegisterLogCallback(LogCallback handler)
		{
			s_LogCallback = handler;
		}

		public static void OpenURL(string url)
		{
			Debug.Log("OpenURL " + url);
		}

		public static void Quit()
		{
			Debug.Log("Application.Quit");
			s_QuitRequested = true;
		}

		// At the end of the frame every object of the scene is destroyed and the host's
		// PlayerLoop.onLoadLevel builds the boot object again.
		public static void LoadLevel(int index)
		{
			Debug.Log("LoadLevel " + index);
			PlayerLoop.s_LoadLevel = true;
		}

		public static void LoadLevel(string name)
		{
			Debug.Log("LoadLevel " + name);
			PlayerLoop.s_LoadLevel = true;
		}
	}
}
