/*
 * Abstract MonoBehaviour base for movement components: it holds serialized linear and angular
 * speeds and exposes write-only speed and facing properties, and subtypes override its virtual
 * Awake, Move and Stop.
 */
using UnityEngine;

public abstract partial class Locomotion : MonoBehaviour
{
	[SerializeField]
	protected float					m_linearSpeed;
	[SerializeField]
	protected float					m_angularSpeed;

	private bool					m_isStopped;
	protected AnimationStateHandler[] m_animationStates;

	public float LinearSpeed
	{
		set { }
	}

	public float AngularSpeed
	{
		set { }
	}

	public Vector3 FaceDirection
	{
		set { }
	}

	protected virtual void Awake ()
	{
	}

	public virtual void Move (Vector3 desiredVel)
	{
	}

	public virtual void Stop ()
	{
	}
}
