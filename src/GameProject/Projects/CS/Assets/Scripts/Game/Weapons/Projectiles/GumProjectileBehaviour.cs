/*
 * Unity component holding gum projectile settings: collision layers, damage and radius, an
 * explosion pool tag, the damage dealer and source, a tween and a particle system.
 */
using UnityEngine;

public class GumProjectileBehaviour : MonoBehaviour
{
	public LayerMask CollisionMask;
    [SerializeField]
    private ParticleSystem m_particleSystem;
	private RueTweenBase Tween;
	public RuePoolTag ExplosionTag;
	public Transform Position;
	public GameObject DamageDealer;
	public DamageSource SourceType;
	public float Damage;
	public float MissileRadius;
	/// <summary>
	/// Defaults to 2.0, but as a public serialized field an Inspector value replaces it.
	/// </summary>
	public float StickyTimer = 2.0f;
	// Use this for initialization
	void OnEnable()
	{
        
	}

    public void SetTrajectory (Vector3 StartPos, Vector3 EndPos)
	{
        
	}

	void SetPos(Vector3 newpos)
	{
        
	}

	void Completed()
	{
        
	}

	// Update is called once per frame
	void Update()
	{
        
	}

	void CreateStickyTrap(Vector3 refPosition, Vector3 refRotation)
	{
        
	}

    public void WaitForLandingToTrap(BaseCharacterState[] states, Player player)
    {
        
    }
}
