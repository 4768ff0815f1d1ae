// Stand-in for Unity's UnityEngine.AudioSource (holds its clip and settings; plays nothing, but is playing for the clip's length unless it loops).
namespace UnityEngine
{
	public sealed class AudioSource : Behaviour
	{
		public AudioClip clip;
		public bool loop;
		public float volume = 1f;
		public float pitch = 1f;

		float m_PlayEnd = -1f;

		public bool isPlaying
		{
			get { return clip != null && m_PlayEnd >= 0f && (loop || Time.realtimeSinceStartup < m_PlayEnd); }
		}

		public void Play()
		{
			m_PlayEnd = clip == null ? -1f : Time.realtimeSinceStartup + clip.length;
		}

		public void PlayDelayed(float delay)
		{
			Play();
		}

		public void Stop()
		{
			m_PlayEnd = -1f;
		}
	}
}
