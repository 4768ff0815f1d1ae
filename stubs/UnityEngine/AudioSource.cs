// Stand-in for Unity's UnityEngine.AudioSource (holds its clip and settings; plays nothing).
namespace UnityEngine
{
	public sealed class AudioSource : Behaviour
	{
		public AudioClip clip;
		public bool loop;
		public float volume = 1f;
		public float pitch = 1f;

		public bool isPlaying { get; private set; }

		public void Play()
		{
			isPlaying = clip != null;
		}

		public void PlayDelayed(float delay)
		{
			Play();
		}

		public void Stop()
		{
			isPlaying = false;
		}
	}
}
