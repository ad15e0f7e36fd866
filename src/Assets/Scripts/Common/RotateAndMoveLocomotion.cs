/*
 * A Locomotion subtype that requires a NavMeshAgent, keeps it in a private field and overrides
 * Awake, Move, Stop and SetExternalSpeed.
 */
using UnityEngine;

[RequireComponent(typeof(NavMeshAgent))]
public class RotateAndMoveLocomotion : Locomotion
{
    private NavMeshAgent m_navAgent;

    protected override void Awake()
    {
    }

    public override void Move (Vector3 desiredVel)
	{
	}

    public override void Stop ()
	{
	}

	public override void SetExternalSpeed (Vector3 speed)
	{
	
	}
}
