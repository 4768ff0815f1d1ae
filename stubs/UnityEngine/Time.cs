// Stand-in for Unity's UnityEngine.Time: real time from a stopwatch; game time advanced by the
// player loop once a frame.
using System;
using System.Diagnostics;

namespace UnityEngine
{
	public static class Time
	{
		static readonly Stopwatch s_Watch = Stopwatch.StartNew();
		static double s_LastFrame;

		public static float realtimeSinceStartup
		{
			get { return (float)s_Watch.Elapsed.TotalSeconds; }
		}

		public static float time { get; private set; }

		// The real time since the last frame, at most 0.1 s.
		public static float deltaTime { get; private set; }

		public static int frameCount { get; private set; }

		internal static void NextFrame()
		{
			double now = s_Watch.Elapsed.TotalSeconds;
			deltaTime = (float)Math.Min(0.1, now - s_LastFrame);
			s_LastFrame = now;
			time += deltaTime;
			frameCount++;
		}
	}
}
