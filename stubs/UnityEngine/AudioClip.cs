// Stand-in for Unity's UnityEngine.AudioClip (sound samples; nothing is played).
using System;

namespace UnityEngine
{
	public sealed class AudioClip : Object
	{
		float[] m_Data = new float[0];

		public int samples { get; private set; }
		public int channels { get; private set; }
		public int frequency { get; private set; }

		public float length
		{
			get { return frequency > 0 ? (float)samples / frequency : 0f; }
		}

		/// <summary>
		/// The stream flag is ignored and every sample is kept, whereas Unity streams such a clip
		/// from a reader callback.
		/// </summary>
		public static AudioClip Create(string name, int lengthSamples, int channels, int frequency, bool stream)
		{
			AudioClip clip = new AudioClip();
			clip.name = name;
			clip.samples = lengthSamples;
			clip.channels = channels;
			clip.frequency = frequency;
			clip.m_Data = new float[lengthSamples * channels];
			return clip;
		}

		public bool GetData(float[] data, int offsetSamples)
		{
			int start = offsetSamples * channels;
			int n = Math.Max(0, Math.Min(data.Length, m_Data.Length - start));
			Array.Copy(m_Data, start, data, 0, n);
			return true;
		}

		public bool SetData(float[] data, int offsetSamples)
		{
			int start = offsetSamples * channels;
			int n = Math.Max(0, Math.Min(data.Length, m_Data.Length - start));
			Array.Copy(data, 0, m_Data, start, n);
			return true;
		}
	}
}
