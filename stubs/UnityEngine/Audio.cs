// Stands in for Unity's engine API: AudioSource and AudioClip (no sound: a source plays for its clip's
// length on Time.time, or until stopped when it loops).
namespace UnityEngine
{
	public class AudioClip : Object
	{
		float m_length;

		// Host side: the length is set where the clip is made (there is no sound data).
		public float length
		{
			get { return m_length; }
			set { m_length = value; }
		}
	}

	public class AudioSource : Behaviour
	{
		float m_startTime = -1f;

		public AudioClip clip;
		public bool loop;

		public bool isPlaying
		{
			get { return m_startTime >= 0f && clip != null && (loop || Time.time - m_startTime < clip.length); }
		}

		public void Play() { m_startTime = Time.time; }
	}
}
