/*
 * A standalone MonoBehaviour, not a Locomotion subtype, that requires a NavMeshAgent and exposes
 * public acceleration, maximum speed and dampening values. Callers set direction, rotation and
 * acceleration through its methods. Upkeep takes a rotation speed that defaults to 10 and flags
 * that skip rotation or the maximum-speed limit.
 */
using UnityEngine;

[RequireComponent(typeof(NavMeshAgent))]
public class PhysicsLocomotion : MonoBehaviour
{
    public float m_acceleration;
    public float m_maxSpeed;
    public float m_appliedMovementDampening;
    
    public NavMeshAgent m_navAgent;
    public Transform m_transform;

    public void Move(Vector3 Towards, float Speed)
    {
    }

    public void SetMovementDirection(Vector3 Direction)
    {
    }

    public void SetMovementDirectionWithDampening(Vector3 Direction, float dampening)
    {
    }

    public void StopMovement()
    {
    }

    public void SetRotation(Vector3 Euler)
    {
    }

    public void SetYRotation(float Rot)
    {
    }

    public void Accelerate(float AddAccelerationPerSecond, bool ignoreMaxSpeed = false)
    {
    }

    public void SetAcceleration(float SetValue)
    {
    }

    public void Upkeep(float RotationSpeed = 10, bool IgnoreRotation = false, bool IgnoreMaxSpeed = false)
    {
    }
}
