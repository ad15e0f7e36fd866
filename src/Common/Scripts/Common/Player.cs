/*
 * A per-player component holding the character type, threat, fall damage, targeting range, energy
 * fill and drain times, revive settings and per-mode bonuses. It also keeps references to the
 * GamePlayer state handler, BipedLocomotion, CharacterStats, FX handler and shadow. Button
 * handlers are mapped in Hashtables and reached through GetNotification, while weapons sit in
 * melee and ranged Hashtables with one of each equipped. Stat changes are forwarded to WorldEvents
 * together with the player slot, and state changes can be reported through stateChangedCallback.
 * Targets are held in one typed list plus near, mid and far ArrayLists.
 */
using UnityEngine;
using System;
using System.Collections;
using System.Collections.Generic;
using Character_Info;

public partial class Player : InspectedMonoBehaviour, INotificationSubscriber
{
	/// <summary>
	/// Serializable, so each entry can be edited in the inspector; it pairs a mode with multipliers
	/// for move speed, jump height and damage received. These match the write-only
	/// MovementSpeedModifier, JumpHeightModifier and DamageReceivedModifier setters on
	/// BipedLocomotion and CharacterStats.
	/// </summary>
	[System.Serializable]
	public class PlayerModeBonuses
	{
		public string 				m_name;
		public EPlayerMode			m_mode;
		public float				m_moveSpeedMultiplier;
		public float				m_jumpHeightMultiplier;
		
		public float				m_damageReceivedMultiplier;
	};
	
	// notification identifier
    private delegate void OnButtonPressed ();
    private delegate void OnButtonReleased ();

	/// <summary>
	/// A subscriber receives the state array together with the Player it belongs to;
	/// stateChangedCallback holds one such callback.
	/// </summary>
	public delegate void OnStateChangedCallback (BaseCharacterState[] states, Player player);

	private const string									m_onHitSound = "Player_Hurt";
	private const string									PushTag = "Pushable";
	private const string									MovingObjectTag = "MovingPlatform";

	/// <summary>
	/// Because it is static, one mask is shared by every Player instance.
	/// </summary>
	private static LayerMask								PlayerMask;
	
	[SerializeField]
	private EPlayerType										m_characterType;
	[SerializeField]
	private int												m_maxThreat;
	[SerializeField]
	private float											m_damageFromFall;
	[SerializeField]
	public float											m_targetRange;
    [SerializeField]
    private float                                           m_timeToFillEnergyBarInSecs;
    [SerializeField]
    private float                                           m_timeToDepleteEnergyBarInSecs;

	// revive stats
	[SerializeField]
	private float											m_timeCanBeRevived;
	[SerializeField]
	private float											m_timeToBeRevived;
	[SerializeField]
	private float											m_minDistanceToBeRevived;
	[SerializeField]
	private Material										m_reviveAreaMaterial;
	
	// playermode/energy stats/speeds/etc
	[SerializeField]
	private PlayerModeBonuses[]								m_bonusesPerPlayerMode;
	
	[HideInInspector]
	public GamePlayer 										m_playerAnimationAndStateHandler;
	[HideInInspector]
	public bool												m_wasHit;
	
	public GameObject										c_defaultModelAndAnimator;
	
	public GameObject										c_superHeroModelAnimator;

	[SerializeField]
	public Transform										m_transform;

	public OnStateChangedCallback							stateChangedCallback;

	// player uniqueid and inputmanager reference
	private bool											m_isInitialized;
	private int												m_playerSlot;
	
	// player mode and energy
	private EPlayerMode										m_currentMode;
	private bool											m_wasEnergyAlreadyFull;
    private bool                                            m_forceSuperHero;
    private bool                                            m_playEnergyFillingTutorial;
	/// <summary>
	/// These Hashtables are non-generic, so their values come back as object and need casts.
	/// </summary>
	private Hashtable										m_bonusesByMode;

	private Hashtable										m_meleeWeapons;
	private Hashtable										m_rangedWeapons;
	public  WeaponPlayerMelee								m_meleeWeaponEquipped;
	private WeaponRanged									m_rangedWeaponEquipped;

	// camera for more info
	private Transform										m_cameraTransform;
	private FXHandler										m_fxHandler;
	
	// target stuff
	public List<Transform>									m_availableTargets;
	/// <summary>
	/// ArrayLists are untyped, unlike m_availableTargets, so their elements must be cast to the
	/// expected type when read.
	/// </summary>
	public ArrayList										m_nearAvailableTargets;
	public ArrayList										m_midAvailableTargets;
	public ArrayList										m_farAvailableTargets;
	private Transform										m_currentTarget;
	private int												m_currentTargetZone;
	private float											m_nearRange;
	private float											m_midRange;
	private int												m_currentThreat;
	
	private Hashtable										m_ButtonType2OnButtonPressed;
	private Hashtable										m_ButtonType2OnButtonReleased;

	// defeat vars
	private bool											m_defeatFromFall;
	
	// reviving area stuff
	private float											m_reviveProgressTime;
	private float											m_timeElapsedWithNoPlayersNear;
	
	// pushing penalization
	bool													m_applyPenalization;
	float													m_pushTimer;
	bool													m_pushing;
	private	CharacterController								m_charController;
	private BipedLocomotion									m_locomotion;
	private CharacterStats									m_characterStats;
	bool													m_isInputBlocked;	
	private	BlobShadow										m_shadow;

    /// <summary>
    /// Because it is static, this order is shared across all players and starts out null.
    /// </summary>
    public static EPlayerType[] s_charactersOrder = null;

    public delegate void OnRangeAttack ();
	public event OnRangeAttack OnRangeAttackEvent;

	public delegate void OnRangeAttackFinished ();
	public event OnRangeAttack OnRangeAttackFinishedEvent;
	
	public bool InputBlocked
	{
		set { }
	}
	
	void Awake ()
	{
	}
	
	// Update is called once per frame
	void Update ()
    {	
	}

    private void OnDestroy()
    {
    }
	
	void OnDrawGizmosSelected ()
	{
	}

	void UpdateEnergyGauge ()
    {
	}
	
	// handle weapons!
	void RegisterWeapons ()
	{
	}
	
	/// <summary>
	/// There are two EquipWeapon overloads, chosen at compile time by whether a melee or a ranged
	/// weapon enum is passed.
	/// </summary>
	void EquipWeapon (EWeaponMeleeType weaponType)
	{
	}
	
	void EquipWeapon (EWeaponRangedType weaponType)
	{
	}

	void OnWeaponConsumed ()
	{
	}

	void ApplyWeaponUpgrades()
    {
    }

	public void ResetRangedWeaponsTargetPos()
	{
	}

	private void ApplyEnergyUpgrades ()
    {
	}
	
	// handle player mode stuff (power up points thingy
	public void ChangePlayerMode (bool fromPlayerInput)
	{
	}
	
	public void ForceSuperHeroMode()
	{	
	}

    public void ReleaseSuperHeroMode()
    {
    }
	
	void ApplyPlayerModeBonuses ()
	{
	}
	
	void OnCanRespawn ()
	{
	}

	void SetRangedTarget ()
	{
	}
	
	void FindBestTarget ()
	{
	}
	
	void CycleTarget (int dir)
	{
	}

    public void OnIdle()
    { }

    public void OnRun()
    { }

    public void OnJump()
    { }

    public void OnDoubleJump()
    { }
    
    public void OnLand()
    { }

    public void OnFall()
    { }

    public void TriggerStateCallback()
    {
    }
	
	// Checkpoint interface events callbacks
	void SetInCheckPoint()
	{	
	}
	
	// notification callback
	private void OnRangeWeaponButtonPressed ()
	{
	}
	
	private void OnRangeWeaponButtonReleased ()
	{
	}
	
	private void OnCycleTargetLeftButtonPressed ()
	{
	}
	
	private void OnCycleTargetRightButtonPressed ()
	{
	}
	
	private void OnChangeModeButtonPressed ()
	{
	}
	
	/// <summary>
	/// Subscribe and unsubscribe come in matched pairs for pressed and released buttons; each takes
	/// the PeripheralControlNotifier to attach to or detach from.
	/// </summary>
	public void SubscribeButtonPressedToPeripheral (PeripheralControlNotifier notifier)
	{
	}
	
	public void SubscribeButtonReleasedToPeripheral (PeripheralControlNotifier notifier)
	{
	}
	
	public void UnsubscribeButtonPressedFromPeripheral (PeripheralControlNotifier notifier)
	{
	}
	
	public void UnsubscribeButtonReleasedFromPeripheral (PeripheralControlNotifier notifier)
	{
	}
	
	/// <summary>
	/// This implements INotificationSubscriber; both arguments arrive as object, so the button type
	/// and action are passed boxed.
	/// </summary>
	public void GetNotification (object buttonType, object buttonAction)
	{
	}

    public void InitializeHealthAndEnergy()
    {
    }
	
	/// <summary>
	/// Initialize receives the slot that OnCharacterStatUpdated later sends as the first element of
	/// every stat event payload.
	/// </summary>
	public void Initialize (int playerSlot)
	{
	}

	private void Respawn ()
	{ }
	
	public void ProcessCommands (InputData input)
	{	
	}

	/// <summary>
	/// These two overloads take the same shapes as BipedLocomotion's SetExternalSpeed pair, either
	/// a height and a direction or a single velocity.
	/// </summary>
	public void SetExternalSpeed (float height, Vector3 direction)
	{
	}
	
	public void SetExternalSpeed (Vector3 speed)
	{
	}

	public void UpdateCurrentThreat (int amount)
	{
	}

	/// <summary>
	/// Its signature matches CharacterStats' OnCharacterStatUpdated delegate, so it can subscribe
	/// to that event.
	/// </summary>
	public void OnCharacterStatUpdated (ECharacterStatType statType, float newStatAmount)
	{
		// The CharacterStats component is fetched anew with GetComponent on every call, and the
		// stat's m_maxAmount is read so listeners get both the current and the maximum value.
		float maxAmount = GetComponent<CharacterStats>().GetStat( statType ).m_maxAmount;
		// Only Health goes to OnStatChange; every other stat type goes to OnEnergyChange. For
		// example, Health dropping to 40 in slot 1 raises OnStatChange with {1, 40, max}.
		WorldEvents.Raise( statType == ECharacterStatType.Health ? WorldEvents.OnStatChange : WorldEvents.OnEnergyChange, new object[] { m_playerSlot, newStatAmount, maxAmount } );
	}

	public void OnHit ()
    {
	}

	public void OnFallState (GameObject fallDetector)
	{
	}

	public void OnDefeated (DamageRecordsGroup Group)
	{
	}
	
	/// <summary>
	/// Unity calls this when the CharacterController touches a collider; the Pushable and
	/// MovingPlatform tag constants are declared for telling objects apart.
	/// </summary>
	void OnControllerColliderHit (ControllerColliderHit hit)
	{
	}
	
	void ReleasePushable ()
	{
	}
	
	public void OnWaitForRespawn ()
	{	
	}
	
	public void OnReadyToRespawn ()
	{ }

	public void UpdatePlayerTarget (AIBehavior target)
	{	
	}
    
    public void UpdateBossTarget (Transform target, bool adding)
    {  
	}

    private void CollectAmmo(WeaponRanged weaponRanged, AmmoCollectible ammoCollectible)
    { }

    public void OnAmmoCollectibleContacted(AmmoCollectible ammoCollectible)
    { }

    public void OnRangedWeaponAmmoDepleted()
    { }

    public void OnRangedWeaponCoolDownTimeOver(WeaponRanged weaponRanged)
    { }

	public void ResetRegisteredRangedWeaponsAmmo()
	{
	}
	
	public void PlayPickUpCollectableVFX()
	{
	}
}
