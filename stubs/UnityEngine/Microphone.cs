// Stand-in for Unity's UnityEngine.Microphone: a silent device whose recording is a blank clip.
using System.Collections.Generic;

namespace UnityEngine
{
	public static class Microphone
	{
		static readonly Dictionary<string, KeyValuePair<AudioClip, float>> s_Recordings = new Dictionary<string, KeyValuePair<AudioClip, float>>();

		public static AudioClip Start(string deviceName, bool loop, int lengthSec, int frequency)
		{
			AudioClip clip = AudioClip.Create("Microphone", lengthSec * frequency, 1, frequency, false);
			s_Recordings[deviceName ?? string.Empty] = new KeyValuePair<AudioClip, float>(clip, Time.realtimeSinceStartup);
			return clip;
		}

		public static void End(string deviceName)
		{
			s_Recordings.Remove(deviceName ?? string.Empty);
		}

		public static bool IsRecording(string deviceName)
		{
			return s_Recordings.ContainsKey(deviceName ?? string.Empty);
		}

		// The sample the recording has reached (silence, but the position moves with real time).
		public static int GetPosition(string deviceName)
		{
			KeyValuePair<AudioClip, float> r;
			if (!s_Recordings.TryGetValue(deviceName ?? string.Empty, out r) || r.Key.samples == 0)
				return 0;
			int pos = (int)((Time.realtimeSinceStartup - r.Value) * r.Key.frequency);
			return pos % r.Key.samples;
		}
	}
}
