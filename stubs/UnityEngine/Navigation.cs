// Stands in for Unity's engine API: NavMeshAgent, NavMeshPath and NavMeshObstacle (there is no nav mesh:
// agents do not move by themselves).
namespace UnityEngine
{
	public class NavMeshPath
	{
	}

	public class NavMeshAgent : Behaviour
	{
	}

	public class NavMeshObstacle : Behaviour
	{
	}
}
