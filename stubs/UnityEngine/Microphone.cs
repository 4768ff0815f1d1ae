// Stand-in for Unity's UnityEngine.Microphone: a silent device whose recording is a blank clip; a recording that does not loop ends at its length.
using System.Collections.Generic;

namespace UnityEngine
{
	public static class Microphone
	{
		static readonly Dictionary<string, KeyValuePair<AudioClip, float>> s_Recordings = new Dictionary<string, KeyValuePair<AudioClip, float>>();
		static readonly HashSet<string> s_Looping = new HashSet<string>();

		public static AudioClip Start(string deviceName, bool loop, int lengthSec, int frequency)
		{
			AudioClip clip = AudioClip.Create("Microphone", lengthSec * frequency, 1, frequency, false);
			s_Recordings[deviceName ?? string.Empty] = new KeyValuePair<AudioClip, float>(clip, Time.realtimeSinceStartup);
			if (loop) s_Looping.Add(deviceName ?? string.Empty);
			else s_Looping.Remove(deviceName ?? string.Empty);
			return clip;
		}

		public static void End(string deviceName)
		{
			s_Recordings.Remove(deviceName ?? string.Empty);
		}

		public static bool IsRecording(string deviceName)
		{
			KeyValuePair<AudioClip, float> r;
			if (!s_Recordings.TryGetValue(deviceName ?? string.Empty, out r))
				return false;
			return s_Looping.Contains(deviceName ?? string.Empty) || Time.realtimeSinceStartup - r.Value < r.Key.length;
		}

		// The sample the recording has reached (silence, but the position moves with real time).
		public static int GetPosition(string deviceName)
		{
			KeyValuePair<AudioClip, float> r;
			if (!s_Recordings.TryGetValue(deviceName ?? string.Empty, out r) || r.Key.samples == 0)
				return 0;
			int pos = (int)((Time.realtimeSinceStartup - r.Value) * r.Key.frequency);
			if (!s_Looping.Contains(deviceName ?? string.Empty))
				return Mathf.Min(pos, r.Key.samples);
			return pos % r.Key.samples;
		}
	}
}
