using UnityEngine;

public class VolcanoRockBehaviour : MonoBehaviour
{
	//the layer of all objects that can be hit
	public LayerMask CollisionMask;
	
	//pool tag for the explosion effect to use
	public RuePoolTag ExplosionTag;
	
	//the transform of the rock
	public Transform Position;

	//the player that fired this rock
	public GameObject DamageDealer;

	//type that identifies the object
	public DamageSource SourceType;

	//the damage applied to the player in a radius
	public float Damage;

	//the radius where the damage is applied
	public float MissileRadius;

	//the Tween that controls the rock motion
	private RueTweenBase Tween;

	//attached particle system
	public ParticleSystem m_particleSystem;

	//falling audio
	private AudioObject m_fallingSound;
	

	void OnEnable()
	{
        
	}

	public void SetTrajectory(Vector3 StartPos, Vector3 EndPos)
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

	void CreateVolcanoExplosion()
	{
        
	}
}
