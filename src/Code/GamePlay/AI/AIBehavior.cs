/*
 * Abstract base of AI enemies that requires CharacterStats and implements IPoolable through
 * OnPoolCreate, OnPoolRelease and SetPool. Awake caches the stats, creates a fresh MemberState and
 * looks up a NavMeshAgent only when none was assigned. Subclasses such as GPBEye override
 * ControllerUpdate, DoUpdate, OnDefeated and DoOnDefeated. GPBState_Spawn calls SetPool and
 * CalculatePath, reads m_currentState and enables m_navAgent.
 */
using UnityEngine;

/// <summary>
/// RequireComponent makes the editor add CharacterStats with this component, so the GetComponent in
/// Awake finds one.
/// </summary>
[RequireComponent(typeof(CharacterStats))]
public abstract class AIBehavior : MonoBehaviour, IPoolable
{
	protected const float c_minMoveDistance = 2f;

	protected const float c_maxDistanceToPlayer = 25f;

	private const float c_lookSpeed = 20f;

	private const float c_maxLookAngle = 30f;

	[SerializeField]
	private GameObject[] m_characterModels;

	[SerializeField]
	private GameObject[] m_characterModelsWhenDefeated;

	protected float m_visionAngle;

	[SerializeField]
	public float m_targetRadius;

	[SerializeField]
	protected EffectConfiguration m_spawnEffect;

	[SerializeField]
	protected EffectConfiguration[] m_defeatEffects;

	[SerializeField]
	protected EffectConfiguration m_anticipationEffect;

	[SerializeField]
	protected EffectConfiguration m_hitEffect;

	[HideInInspector]
	public Transform m_transform;

	/// <summary>
	/// Public so other classes read its flags; it is replaced with a new MemberState on every
	/// Awake.
	/// </summary>
	public MemberState m_currentState;

	protected AITeam m_team;

	protected bool m_inScreen;

	private bool m_keepDistance;

	protected Player m_targetPlayer;

	private ObjectPool m_pool;

	protected Animator m_animator;

	protected Collider m_colliderType;

	protected CharacterStats m_characterStats;

	protected Locomotion m_locomotion;

	/// <summary>
	/// Public so spawning code can switch the agent on once a member is activated.
	/// </summary>
	public NavMeshAgent m_navAgent;

	protected BlobShadow m_shadow;

	protected NavMeshPath m_path;

	protected int m_pathIndex;

	private Restorable[] m_componentsToRestore;

	protected bool m_playerVisibilityCalculated;

	protected bool m_playerSeen;

	protected RaycastHit m_raycast;

	private float m_lookAngle;

	private float m_sign;

	protected float m_angleRatio;

	[SerializeField]
	protected string m_defeatedAudioName = null;

	[SerializeField]
	protected string m_onHitAudioName = null;

	[SerializeField]
	protected string m_characterSound = null;

	protected bool m_characterSoundPlayed;

	protected string m_inSightVOName = null;

	private bool m_inSightVOPlayed = false;

	public AITeam Team
	{
		set
		{
		}
	}

	/// <summary>
	/// Subclasses that override Awake must call this base version, or m_characterStats and
	/// m_currentState stay null and code such as GPBEye.OnHitDetailed would throw.
	/// </summary>
	protected virtual void Awake()
	{
		m_characterStats = GetComponent<CharacterStats>();
		m_currentState = new MemberState();
		// An agent assigned in the Inspector takes priority; otherwise GetComponent supplies one
		// from the same GameObject, or null if there is none.
		if (m_navAgent == null)
			m_navAgent = GetComponent<NavMeshAgent>();
	}

	public virtual void ControllerUpdate()
	{
	}

	protected virtual void ResetBehaviour()
	{
	}

	protected virtual void DoUpdate()
	{
	}

	private void SetComponentsState(bool state)
	{
	}

	protected virtual void OnDrawGizmosSelected()
	{
	}

	protected void PlayBubbleFx()
	{
	}

	public virtual void UpdateTarget(Player targetPlayer)
	{
	}

	public void OnCharacterStatUpdated(ECharacterStatType statType, float newStatAmount)
	{
	}

	public virtual void OnDefeated(DamageRecordsGroup Group)
	{
	}

	public virtual void OnPoolCreate()
	{
	}

	public virtual void OnPoolRelease()
	{
	}

	public void SetPool(ObjectPool pool)
	{
	}

	protected virtual void DoOnDefeated(DamageRecordsGroup Group)
	{
	}

	protected virtual void OnTargetChanged()
	{
	}

	protected virtual void OnTeamAssigned()
	{
	}

	public void CalculatePathOnly(Vector3 destination)
	{
	}

	public void CalculatePath(Vector3 destination)
	{
	}

	protected void DoOnHitEffects()
	{
	}
}
