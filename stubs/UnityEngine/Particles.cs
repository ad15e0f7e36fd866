// Stands in for Unity's engine API: ParticleSystem (its settings; no particles are simulated).
namespace UnityEngine
{
	public class ParticleSystem : Component
	{
		public int maxParticles = 1000;
		public float emissionRate = 10f;
		public bool enableEmission = true;

		public void Stop() { }
	}
}
