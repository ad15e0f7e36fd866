// Stands in for Unity's engine API: the Unity 4 component shortcuts the scripts use (renderer, animation,
// audio), each the object's GetComponent of that type.
namespace UnityEngine
{
	public partial class GameObject
	{
		public Renderer renderer { get { return GetComponent<Renderer>(); } }
		public Animation animation { get { return GetComponent<Animation>(); } }
	}

	public partial class Component
	{
		public Renderer renderer { get { return GetComponent<Renderer>(); } }
		public AudioSource audio { get { return GetComponent<AudioSource>(); } }
	}
}
