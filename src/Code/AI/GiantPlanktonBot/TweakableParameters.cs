using UnityEngine;

// The game's tuning values, on one object of the scene.
public class TweakableParameters : MonoBehaviour
{
	public static TweakableParameters Settings;

	public GameObject BossHyper430Bullet;
	public float BossHyper430BulletDamage;
	public float BossHyper430BulletTime;
	public float BossHyper430BulletSpeed;
	public float BossHyper430HitCooldown;

	void Awake()
	{
		Settings = this;
	}
}
