using UnityEngine;


public class LaserBeamBehaviour : MonoBehaviour
{
	//projectile speed
	public float Speed;

	//layermask of all the collidable objects for the projectile.
	public LayerMask CollisionMask;

	//pool tag for dynamically spawning the explosion effect
	public RuePoolTag ExplosionTag;

	//bool flag to spawn explosion
	public bool CreatesAnExplosionEffect;

	//position of the projectile
	public Transform Position;

	//owner of the projectile
	public GameObject DamageDealer;

	//source of the projectile.
	public DamageSource SourceType;

	//damage associated with the projectile.
	public float Damage;
	
	//radius around the explosion.
	public float MissileRadius;

	//maximum elapsed time after which projectile gets destoryed.
	private float MaxElapsedTime;
	
	void OnEnable()
	{
        
	}
	
	// Update is called once per frame
	void Update()
	{
        
	} 
}
