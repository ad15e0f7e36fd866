using UnityEngine;

/// <summary>
/// This class is in charge of control the behavior of a projectile.
/// 
/// It will move the projectile in different ways given a behavior class specified in the custom inspector.
/// 
/// It can also spawn other projectiles.
/// </summary>
public class Projectile : MonoBehaviour
{
    //the damage is applies when hits something
    [SerializeField]
    public float m_damage;

    //the time before it starts moving
    [SerializeField]
    private float m_delayBeforeLaunch;

    //how much time its going to be alive
    [SerializeField]
    private float m_timeToDestroy;

    //the type of ammo
    [SerializeField]
    private EAmmoType m_type;


    //is it a projectile that can be sticky?
    [SerializeField]
    private bool m_isSticky;

    //the time its going to stay sticky
    [SerializeField]
    private float m_stickyTime;

    //the layer mask of the objects this can collide with
    [SerializeField]
    public LayerMask m_collisionLayerMask;
    [SerializeField]
    private Renderer m_projectileMesh;

    //the effect the projectile is going to spawn
    [SerializeField]
    private EffectConfiguration[] m_explodeEffect;
    [SerializeField]
    private float m_explosionRadius;

    //the behavior to follow for this projectile
    [SerializeField]
    private ProjectileBehavior m_behavior;

    //the name of the projectile to spawn in case of a group behavior
    [SerializeField]
    private string m_secondaryProjectilePoolName;

    //the amount of projectiles to spawn in case of a group behavior
    [SerializeField]
    private int m_amountOfSecondaryProjectiles;

    //max distance it can travel to spawn sub projectiles
    private float m_maxDistanceForSecondaryLaunch;

    private bool m_canMove;

    //the player that launched this projectile
    public GameObject m_owner;

    //the weapon that launched the projectile
    public WeaponRanged m_ownerWeapon;
    public RuePoolTag m_projectilePoolType;

    //the collider for this projectile
    private Collider m_projectileCollider;

    //the current time alive
    private float m_currentAliveTime;

    //the particle system attached to the projectile
    public ParticleSystem m_particles;
    public ParticleSystem[] m_groupParticles;

    //delegate to handle how this gets moved
    private MoveProjectileDelegate m_moveDelegate;

    //delegate to handle when its hits a target
    private OnTargetHitDelegate m_onTargetHitDelegate;

    //delegate to handle how this gets destroyed
    private DestroyProjectileDelegate m_destroyDelegate;

    private float m_explosionRadiusModifier;
    private bool m_hasLaunched;

    // ---------------------------------------------------
    // 
    // Name:	public void SetTransformForBehaviour
    /// <summary>
    /// Sets the transform for the behavior class. Used when instantiating projectiles on the fly
    /// </summary>
    /// <param name="trans"> The transform object </param>
    // ---------------------------------------------------
    public void SetTransformForBehaviour(Transform trans)
    {
        
    }

    // ---------------------------------------------------
    // 
    // Name:	public float ExplosionRadiusModifier
    /// <summary>
    /// Called to affect the radius size given powerups.
    /// </summary>
    // ---------------------------------------------------
    public float ExplosionRadiusModifier
    {
        set
        {
            
        }
    }

    // ---------------------------------------------------
    // 
    // Name:	public bool CanLaunchSecondaryProjectile
    /// <summary>
    /// Determines if the projectile can launch secondary projectiles.
    /// </summary>
    // ---------------------------------------------------
    public bool CanLaunchSecondaryProjectile
    {
        set { m_canMove = value; }
    }

    // ---------------------------------------------------
    // 
    // Name:	private void OnEnable
    /// <summary>
    /// Called to reset attributes such as timers and radius.
    /// </summary>
    // ---------------------------------------------------
    private void OnEnable()
    {
        
    }

    // ---------------------------------------------------
    // 
    // Name:	private void OnTriggerEnter
    /// <summary>
    /// Called when the projectile collides with something 
    /// </summary>
    /// <param name="other"> The collider projectile hit.</param>
    // ---------------------------------------------------
    private void OnTriggerEnter(Collider other)
    {
        if (other.gameObject == m_owner || (m_collisionLayerMask & (1 << other.gameObject.layer)) == 0)
            return;

        CharacterStats stats = other.GetComponent<CharacterStats>();
        if (stats != null)
            stats.UpdateAmount(ECharacterStatType.Health, -m_damage, gameObject, DamageSource.Normal);
        Destroy(gameObject);
    }

    // ---------------------------------------------------
    // 
    // Name:	private void Update
    /// <summary>
    /// Called every frame. Handles how the projectile moves and once it reaches its lifetime removes it from the game.
    /// </summary>
    // ---------------------------------------------------
    private void Update()
    {
        
    }

    /// <summary>
    /// Used to reset attribute values sucha s timers and radius
    /// </summary>
    public void OnPoolCreate()
    {
        
    }

    /// <summary>
    /// Resets attribute values
    /// </summary>
    private void OnDisable()
    {
        
    }

    /// <summary>
    /// Called from a trigger collider hit to apply behavior and kill projectile
    /// </summary>
    /// <param name="col">The target hit</param>
    public void OnColliderHit(Collider col)
    {
        
    }

    /// <summary>
    /// Resets attribute values and releases it back to the pool
    /// </summary>
    public void DestroyProjectile()
    {
        
    }
    
    /// <summary>
    /// Shoots a projectile from a delegate and afacet passed through the transform
    /// </summary>
    /// <param name="target">The target point </param>
    /// <param name="launcherWeaponTrans">The weapon transform used</param>
    /// <param name="owner">The object owning the projectile</param>
    public void Launch(Vector3 target, Transform launcherWeaponTrans, GameObject owner = null, Transform targetTrans = null)
    {
        
    }

    /// <summary>
    /// Used to give a delay before the launch 
    /// </summary>
    private void DoLaunch(Vector3 target, Transform launcherWeaponTrans, GameObject owner = null, Transform targetTrans = null)
    {

    }

    private delegate void DestroyProjectileDelegate(Projectile caller);
    private delegate bool MoveProjectileDelegate();
    private delegate void OnTargetHitDelegate(Projectile caller, Collider other);
}
