using UnityEngine;
using System.Collections;

/// <summary>
/// WeaponRanged component scripts handles any weapon which is mainly ranged (not melee).
/// 
/// This component takes care of spawning the corresponding projectile. It also handles its targeting animation
/// (crosshair, in case the weapon is person-operated)
/// </summary>
public partial class WeaponRanged : Weapon
{
    public delegate void OnWeaponConsumed();

    [HideInInspector]
    public Transform Target;

    [SerializeField]
    private EWeaponRangedType m_weaponType = EWeaponRangedType.Rifle;

    //the projectile prefab which case it won't spawn from a pool
    [SerializeField]
    private GameObject m_ammoPrefab;

    //maximum current ammo capacity
    [SerializeField]
    private int m_maxAmmo;

    //initial amount of ammo
    [SerializeField]
    private int m_initialAmmo = 10;

    //max time the weapon should be used. Projectiles spawn ammo consumption independently of this value.
    [SerializeField]
    private float m_timeToBeConsumed = 0.01f;

    //the starting point where the target will be (if its a player operated weapon after holding the fire botton) 
    [SerializeField]
    private float m_initialTargetDistance = 3;

    //should the target move on the screenspace dims
    [SerializeField]
    private bool m_shootForward = true;

    //movement speed of the target
    [SerializeField]
    private float m_targetMovementSpeed = 0.01f;

    //should the bullets effect parameters such as speed, damage and splash range depending on the movement of the target?
    [SerializeField]
    private bool m_freezeTargetWhileProjectileMoves = false;

    //should this object support auto fire (continuous rate of fire)
    [SerializeField]
    private bool m_supportsAutoFire = false;

    //the crosshair texture to use when this weapon is held
    [SerializeField]
    private Material m_crosshairMaterial;

    //the ID of the fireing audio
    [SerializeField]
    private string m_fireAudioID;
    //----------Variables for animation of repositioning(SOCOM aim to fire)------------

    [SerializeField]
    public Transform m_weaponHolderTransform;

    [SerializeField]
    protected Animator m_animator;

    public Transform m_weaponActualBody;

    //the currenet ammo a a weapon. starts with the max value
    private int m_currentAmmo;

    //time elapsed used for consumption time
    private float m_elapsedTimeConsumable = 0f;

    //the crosshair object
    [SerializeField]
    private GameObject m_crosshairDecal;
    private float m_lastManualInput;
    private ArrayList m_CompatibleAmmoType;
    private RaycastHit m_raycast;
    private LayerMask floorLayerMask;
    private Projectile m_lastBullet;
    private RuePoolTag m_tagFromProjectile;
    private Transform m_transform;
    private float m_lastFireTime;
    private bool m_canShoot;

    public event OnWeaponConsumed OnWeaponConsumedEvent;

    /// <summary>
    /// Called to affect the radius size of the last projectile given powerups.
    /// </summary>
    public float AmmoExplosionRadiusModifier
    {
        set
        {
        }
    }

    /// <summary>
    /// Boolean that determines if the spawned projectile should create others
    /// </summary>
    public bool CanLaunchSecondaryProjectile
    {
        set
        {
            if (m_lastBullet != null) m_lastBullet.CanLaunchSecondaryProjectile = value;
        }
    }

    /// <summary>
    /// Sets the crosshair texture, initial position and ammo
    /// </summary>
    void Start()
    {
        floorLayerMask = (1 << LayerMask.NameToLayer(Constants.LayerNames.WORLD_TILE));
    }

    /// <summary>
    /// Updates the crosshair position in case it is a player controlled weapon
    /// </summary>
    void Update()
    {
    }

    private void ClampTargetPositionToFloor()
    {
    }

    /// <summary>
    /// Lets updates the cool down time of the weapon
    /// </summary>
    /// <param name="coolDownUpdateFactor"></param>
    /// <param name="mustDecrease"></param>
    public void UpdateCoolDownTime(float coolDownUpdateFactor, bool mustDecrease)
    {
        if (coolDownUpdateFactor < 0) return;

        m_coolDownTime += (mustDecrease) ? -coolDownUpdateFactor : coolDownUpdateFactor;
    }

    /// <summary>
    /// This method takes the weapon's projectile and executes it's projectile behavior to make it move in a specific trajectory.
    /// It handles the last bullet as well and releases the control of movements.
    /// </summary>
    public override void Fire()
    {
    }

    /// <summary>
    /// Resets the crosshair position to front of the player (start position).
    /// </summary>
    public void ResetTargetPos()
    {
        m_crosshairDecal.transform.localPosition = transform.forward * 20;
    }

    /// <summary>
    /// When ammo capacity is exceeded max weapon ammo, capacity is given as max
    /// </summary>
    /// <param name="ammoType"></param>
    /// <param name="amount"></param>
    public void IncreaseAmmo(EAmmoType ammoType, int amount)
    {
    }

    public void ResetAmmo()
    {
        m_currentAmmo = m_initialAmmo;
    }

    /// <summary>
    /// Equips this weapon, after finishing some cool down timer (calculated for particle system creation)
    /// </summary>
    public override void OnEquipped()
    {
        StartCoroutine(Equip());
    }

    private IEnumerator Equip()
    {
        Player player = Owner.GetComponent<Player>();
        if (player != null)
            while (player.m_isAttackingMelee)
                yield return new WaitForSeconds(0.5f);

        m_isEquipped = true;
    }

    /// <summary>
    /// Unequips this weapon
    /// </summary>
    public override void OnUnequipped()
    {
        StopAllCoroutines();
        m_isEquipped = false;

        this.enabled = false;
    }

    /// <summary>
    /// A manual method to transit the crosshair when multiple inputs are applied simultaneously
    /// </summary>
    /// <param name="direction"></param>
    public void ManuallyUpdateTarget(Vector3 direction)
    {
    }
}
