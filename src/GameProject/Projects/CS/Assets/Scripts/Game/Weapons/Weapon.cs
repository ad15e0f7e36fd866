using UnityEngine;

/// <summary>
/// This is the main weapon configuration. It can spawn a projectile with theirs specific
/// characteristics as well. Detailed documentation of the inspector specific fields is
/// provided right next to the specific variable
/// </summary>
public abstract class Weapon : MonoBehaviour
{
    [SerializeField]
    protected EffectConfiguration m_FireEffectConfiguration;

    [SerializeField]
    protected float m_coolDownTime = 0.13f;
    protected float m_lastAttackTime = 0.0f;

    [HideInInspector]
    public GameObject Owner = null;

    //this is a protected value holding the equipped state of the weapon
    protected bool m_isEquipped = false;

    /// <summary>
    /// Method executed when the weapon is equipped
    /// </summary>
    public abstract void OnEquipped();
    /// <summary>
    /// Method executed when the weapon is unequipped
    /// </summary>
    public abstract void OnUnequipped();
    /// <summary>
    /// Method to invoke to fire a bullet
    /// </summary>
    public abstract void Fire();
    /// <summary>
    /// Method to determine if weapon can fire or not
    /// </summary>
    /// <returns>True if weapon can shoot</returns>
    public abstract bool CanFire();
}
