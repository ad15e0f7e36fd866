using UnityEngine;

public class TankMissileBehaviour : MonoBehaviour
{
	//projectile speed
	public float Speed;
	
	//layers that collide with the projectile.
	public LayerMask CollisionMask;
	
	//flag to enable dynamic spawning of the explosion effect.
	public bool CreatesAnExplosionEffect;
	
	//position of the projectile
	public Transform Position;
	
	//the object that fired the shot
	public GameObject DamageDealer;
	
	//source of the projectile.
	public DamageSource SourceType;
	
	//particle system
    [SerializeField]
    private ParticleSystem m_particleSystem;
	
	//damage associated with the projectile.
	public float Damage;
	
	//radius around the object.
	public float MissileRadius;
	
	//maximum elapsed time after which the projectile gets destroyed.
	private float MaxElapsedTime;
	
	void OnEnable(){}
	
	// Update is called once per frame
	void Update()
	{
        
	}
	
	void CreatePickleExplosion()
	{
        
	} 
}
