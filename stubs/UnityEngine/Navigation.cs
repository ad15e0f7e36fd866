// Stands in for Unity's engine API: NavMeshAgent, NavMeshPath and NavMeshObstacle (there is no nav mesh:
// a path is the straight line to the target; agents do not move by themselves).
namespace UnityEngine
{
	public class NavMeshPath
	{
		internal Vector3[] m_corners = new Vector3[0];

		public Vector3[] corners { get { return m_corners; } }
	}

	public class NavMeshAgent : Behaviour
	{
		public bool CalculatePath(Vector3 targetPosition, NavMeshPath path)
		{
			path.m_corners = new Vector3[] { transform.position, targetPosition };
			return true;
		}
	}

	public class NavMeshObstacle : Behaviour
	{
	}
}
