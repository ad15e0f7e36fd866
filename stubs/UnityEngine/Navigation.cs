// Stands in for Unity's engine API: NavMeshAgent, NavMeshPath and NavMeshObstacle (there is no nav mesh:
// a path is always found; agents do not move by themselves).
namespace UnityEngine
{
	public class NavMeshPath
	{
	}

	public class NavMeshAgent : Behaviour
	{
		public bool CalculatePath(Vector3 targetPosition, NavMeshPath path)
		{
			return true;
		}
	}

	public class NavMeshObstacle : Behaviour
	{
	}
}
