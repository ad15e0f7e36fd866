/*
 * A Locomotion subtype for a biped driven by a CharacterController; RequireComponent makes Unity
 * add that controller, and the serialized m_controller field also exposes it in the inspector.
 * Serialized tuning covers direction snapping, speed smoothing, gravity and jump height, while
 * timers and flags hold per-instance movement state. Public members let other code block or damp
 * movement, switch input movement off and on, apply external or platform speed, jump, and track a
 * last safe position.
 */
using UnityEngine;

[RequireComponent(typeof(CharacterController))]
public partial class BipedLocomotion : Locomotion
{
	private const float				c_safePointDeltaTime = 1f;
	private const int				c_maxConsecutiveJumps = 2;
	private const float				c_floorDistance = 0.15f;

	[SerializeField]
	private float					m_snapDirectionSpeed;
	[SerializeField]
	private float					m_speedSmoothing;
	[SerializeField]
	public float					m_gravity;
	[SerializeField]
	private float					m_jumpHeight;
	[SerializeField]
	public CharacterController		m_controller;

	private Transform				m_cameraTransform;
	private bool					m_isMoving;
	private float					m_moveSpeed;
	private float					m_verticalSpeed;
	private Transform				m_userTransform;
	private float					m_blockMovementTimer;
	private bool					m_externalSpeedJustChanged;
	private GameObject				m_lastSafePosObject;
	private float					m_lastSafePosTimer;
	private bool					m_useLastSafePosObject;
	private bool					m_dampTheMovement;
	private bool					m_isInputMovementEnabled;
	public LayerMask				m_walkable;
	public bool						m_utilizesNavMesh;
	private float					m_movementSpeedModifier;
	private float					m_jumpHeightModifier;

	public Vector3 ScreenPos
	{
		set { }
	}

	public float MovementSpeedModifier
	{
		set { }
	}

	public float JumpHeightModifier
	{
		set { }
	}

	protected override void Awake ()
	{
	}

	void Update ()
	{
	}

	/// <summary>
	/// Unity calls this by name when the CharacterController hits a collider while moving.
	/// </summary>
	void OnControllerColliderHit (ControllerColliderHit hit)
	{
	}

	public override void Move (Vector3 desiredVel)
	{
	}

	public void DestroyMomentum ()
	{
	}

	public void DampMovementThisTurn ()
	{
	}

	public void StopInputMovement ()
	{
	}

	public void AllowInputMovement ()
	{
	}

	public override void Stop ()
	{
	}

	private void UpdateSmoothedMovementDirection (Vector3 targetDirection)
	{
	}

	private void ApplyGravity ()
	{
	}

	public void ApplyJumping ()
	{
	}

	public void UpdateSafePos ()
	{
	}

	public void InitializeLastSafePos ()
	{
	}

	public override void SetExternalSpeed (Vector3 speed)
	{
	}

	public void AddPlatformMomentum (Vector3 speed)
	{
	}

	/// <summary>
	/// This overload takes a height and a direction; callers choose between it and the Vector3
	/// override purely by argument types.
	/// </summary>
	public void SetExternalSpeed (float height, Vector3 direction)
	{
	}

	public void BlockMovement (float time)
	{
	}
}
