using UnityEngine;


public class CoralTurretProjectileBehaviour : MonoBehaviour
{
	//projectile speed
	public float Speed;

	//layermask of all the collidable objects for the projectile.
	public LayerMask CollisionMask;

	//pool tag for dynamically spawning the explosion effect
	private RuePoolTag ExplosionTag;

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
	
	private void OnEnable()
	{
        
	}
	
	public void Setup(Vector3 direction, Vector3 pos, GameObject dealer, DamageSource source)
	{
        
	}
	void Update()
	{
        
	} 
}
