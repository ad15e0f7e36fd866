using System;
using UnityEngine;

/// <summary>
/// This custom class holds the behavior characteristics that get attached to a projectile.
/// </summary>
[Serializable]
public class ProjectileBehavior
{
    private Transform m_transform;
    private Transform m_targetTransform;
    private GameObject cylinder;
    private AudioObject m_launchSound;
    public Projectile m_parentProjectile;
    [SerializeField]
    private float m_speed;
    public float m_firingAngle;
    public float m_gravity;
    private float m_Vx;
    private float m_Vy;
    private float m_distance;
    private float m_elapsedTime;
    private float sign;
    [SerializeField]
    private float m_fanAngle;
    private float m_radiusScaleFactor;
    private BoxCollider m_collider;
    public Transform m_shooterTransform;
    private RaycastHit m_cachedHit;
    public int m_layerMask;
    [SerializeField]
    private float m_rotationSpeed;

    /// <summary>
    /// The transform for the projectile that has this behavior
    /// </summary>
    public Transform ProjectileTransform
    {
        set
        {
            
        }
    }

    /// <summary>
    /// Simply passes the vars needed to the static Grenade Launch function
    /// </summary>
    /// <param name="launcherWeaponTrans">launcherWeaponTrans is the transform of the weapon that shoots this projectile</param>
    /// <param name="target">target is the position the projectile is going to hit</param>
    public void GrenadeLaunch(Transform launcherWeaponTrans, Vector3 target, Transform targetTrans)
    {
        
    }

    /// <summary>
    /// Simply passes the vars needed to the static Linear Launch function
    /// </summary>
    /// <param name="launcherWeaponTrans">launcherWeaponTrans is the transform of the weapon that shoots this projectile</param>
    /// <param name="target">target is the position the projectile is going to hit</param>
    public void LinearLaunch(Transform launcherWeaponTrans, Vector3 target, Transform targetTrans)
    {
        
    }

    /// <summary>
    /// Simply passes the vars needed to the static Flemthrower Launch function
    /// </summary>
    /// <param name="launcherWeaponTrans">launcherWeaponTrans is the transform of the weapon that shoots this projectile</param>
    /// <param name="target">target is the position the projectile is going to hit</param>
    public void FlamethrowerLaunch(Transform launcherWeaponTrans, Vector3 target, Transform targetTrans)
    {
        
    }

    /// <summary>
    /// Simply passes the vars needed to the static AirStrike Launch function
    /// </summary>
    /// <param name="launcherWeaponTrans">launcherWeaponTrans is the transform of the weapon that shoots this projectile</param>
    /// <param name="target">target is the position the projectile is going to hit</param>
    public void AirStrikeLaunch(Transform launcherWeaponTrans, Vector3 target, Transform targetTrans)
    {
        
    }

    /// <summary>
    /// Simply passes the vars needed to the static Homing Launch function
    /// </summary>
    /// <param name="launcherWeaponTrans">launcherWeaponTrans is the transform of the weapon that shoots this projectile</param>
    /// <param name="target">target is the position the projectile is going to hit</param>
    public void HomingLaunch(Transform launcherWeaponTrans, Vector3 target, Transform targetTrans)
    {
        
    }

    /// <summary>
    /// Called when a grenade projectile hits a target
    /// </summary>
    public void GrenadeOnTargetHit(Projectile caller, Collider other)
    {

    }

    /// <summary>
    /// Called when a linear projectile hits a target
    /// </summary>
    public void LinearOnTargetHit(Projectile caller, Collider other)
    {

    }

    /// <summary>
    /// Called when a laser projectile hits a target
    /// </summary>
    public void LaserOnTargetHit(Projectile caller, Collider other)
    {

    }

    /// <summary>
    /// Called when a flamethrower projectile hits a target
    /// </summary>
    public void FlamethrowerOnTargetHit(Projectile caller, Collider other)
    {

    }

    /// <summary>
    /// Called when an air strike projectile hits a target
    /// </summary>
    public void AirStrikeOnTargetHit(Projectile caller, Collider other)
    {

    }

    /// <summary>
    /// Called when a homing projectile hits a target
    /// </summary>
    public void HomingOnTargetHit(Projectile caller, Collider other)
    {

    }

    /// <summary>
    /// Called when a grenade projectile gets destroyed
    /// </summary>
    public void GrenadeDestroy(Projectile caller)
    {

    }

    /// <summary>
    /// Called when a linear projectile gets destroyed
    /// </summary>
    public void LinearDestroy(Projectile caller)
    {

    }

    /// <summary>
    /// Called when a flamethrower projectile gets destroyed
    /// </summary>
    public void FlamethrowerDestroy(Projectile caller)
    {

    }

    /// <summary>
    /// Called when a laser projectile gets destroyed
    /// </summary>
    public void LaserDestroy(Projectile caller)
    {

    }

    /// <summary>
    /// Called when an air strike projectile gets destroyed
    /// </summary>
    public void AirStrikeDestroy(Projectile caller)
    {

    }

    /// <summary>
    /// Called when a homing projectile gets destroyed
    /// </summary>
    public void HomingDestroy(Projectile caller)
    {

    }
}
