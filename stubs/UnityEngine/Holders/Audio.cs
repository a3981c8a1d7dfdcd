// Stand-in for UnityEngine's AudioSource and AudioClip (Unity engine, not rebuilt here). Nothing is heard.
namespace UnityEngine
{
	public class AudioClip : Object
	{
		public float length { get; set; }
	}

	public class AudioSource : Behaviour
	{
		bool paused;
		public AudioClip clip { get; set; }
		public float volume { get; set; } = 1f;
		public bool loop { get; set; }
		public float spatialBlend { get; set; }
		public bool isPlaying { get; private set; }

		public void Play() { isPlaying = true; paused = false; }
		/// <summary>
		/// The delay is ignored and playback starts at once, whereas Unity waits that many seconds.
		/// </summary>
		public void PlayDelayed(float delay) => Play();
		public void Stop() { isPlaying = false; paused = false; }
		public void Pause() { if (isPlaying) { isPlaying = false; paused = true; } }
		public void UnPause() { if (paused) { isPlaying = true; paused = false; } }
	}
}
