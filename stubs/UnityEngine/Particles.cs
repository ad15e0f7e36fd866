// Stands in for Unity's engine API: ParticleSystem (its settings and play state; no particles are simulated).
namespace UnityEngine
{
	public class ParticleSystem : Component
	{
		bool m_playing;

		public int maxParticles = 1000;
		public float emissionRate = 10f;
		public bool enableEmission = true;

		public bool isPlaying { get { return m_playing; } }

		public void Play() { m_playing = true; }

		public void Stop() { m_playing = false; }
	}
}
