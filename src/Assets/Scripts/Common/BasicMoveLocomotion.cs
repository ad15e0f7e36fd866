/*
 * A Locomotion subtype bound to a NavMeshAgent, which RequireComponent makes Unity add and keep on
 * the object. It overrides Awake, Move, Stop and SetExternalSpeed, keeps its agent, path and
 * transform in fields, and offers two parameterless events, both declared with the OnRun delegate
 * type.
 */
using UnityEngine;

[RequireComponent(typeof(NavMeshAgent))]
public class BasicMoveLocomotion : Locomotion
{
	private const int				c_baseNbFlickerings = -8;

	private bool					m_wasMoving;
	private float					m_externalSpeedTimer;
	private float					c_externalSpeedDuration;
	private int						m_nbFlickerings;
	private NavMeshAgent			m_navAgent;
	private NavMeshPath				m_path;
	private Transform				m_transform;

	public delegate void OnIdle ();
	public delegate void OnRun ();

	public event OnRun OnRunEvent;
	public event OnRun OnIdleEvent;

	/// <summary>
	/// Unity guarantees that a static constructor runs once, before the first use of the type.
	/// </summary>
	static BasicMoveLocomotion ()
	{
	}

	protected override void Awake ()
	{
	}

	void Update ()
	{
	}

	void OnDestroy ()
	{
	}

	public override void Move (Vector3 desiredVel)
	{
	}

	public void ForceRunEvent ()
	{
	}

	public override void Stop ()
	{
	}

	public override void SetExternalSpeed (Vector3 speed)
	{
	}

	public void OnPoolCreate ()
	{
	}
}
