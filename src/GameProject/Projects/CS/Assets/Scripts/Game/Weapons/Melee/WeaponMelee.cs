using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// Exposes config members for a melee weapon, as well as an equip and fire method.
/// </summary>
public partial class WeaponMelee : Weapon
{
    [SerializeField]
    EWeaponMeleeType m_weaponType = EWeaponMeleeType.Melee_Slam;

    [SerializeField]
    MeleeAttackStep[] m_attackStepsList = null;

    [SerializeField]
    float m_maxTimeToChainSteps = 1;

    [SerializeField]
    float m_lastStepRecoveryTime = 4;

    /// <summary>
    /// Collision layer mask
    /// </summary>
    [SerializeField]
    LayerMask m_collisionLayerMask;

    private int m_lastAttackIndex;

    private int m_maxAvailableAttackSteps = 0;

    private GameObject m_hitDetector = null;
    private SphereCollider m_hitDetectorCollider = null;

    private List<GameObject> m_targetsHit = new List<GameObject>();

    public WeaponMelee(){}

    private void Awake()
    {
        SetUnblockedAttackSteps(m_attackStepsList.Length);
    }

    void Update()
    {
    }

    /// <summary>
    /// When the player doesn't attack for some period of time, the attack chain resets,
    /// and starts off again from the initial attack step.
    /// </summary>
    private void ResetAttackChain()
    {
        m_lastAttackIndex = -1;
        m_lastAttackTime = 0;
    }

    /// <summary>
    /// Configures the size and layers-of-interest for the damage detection.
    /// </summary>
    private void ConfigureAttackAreaDetector()
    {
        m_hitDetectorCollider.radius = m_attackStepsList[m_lastAttackIndex].m_hitDetectionObject.localScale.z / 2 *
            m_attackStepsList[m_lastAttackIndex].m_hitDetectionScale;

        m_hitDetector.layer = 0;
        m_hitDetector.layer = LayerMask.NameToLayer(Constants.LayerNames.WEAPON);

        MeleeHitDetection detection = m_hitDetector.GetComponent<MeleeHitDetection>();
        if (detection == null)
            detection = m_hitDetector.AddComponent<MeleeHitDetection>();
        detection.Owner = this;
    }

    /// <summary>
    /// Ensures the hit attack area is placed infront of the weapon.
    /// </summary>
    /// <param name="attackStep">The attack indes of the currently executed animation</param>
    private void RepositionAttackAreaDetector(int attackStep)
    {
        m_hitDetector.transform.position = transform.position +
                                transform.TransformDirection(new Vector3(0,
                                m_attackStepsList[attackStep].m_hitDetectionObject.localScale.y / 2,
                                m_attackStepsList[attackStep].m_hitDetectionObject.localScale.z / 2));
    }

    /// <summary>
    ///  This method performs the damage processing over the target.
    /// </summary>
    /// <param name="target">The target GameObject that was hit</param>
    private void ProcessTargetInteraction(GameObject target)
    {
        ProcessTargetDamage(target);
    }

    private void ProcessTargetDamage(GameObject target)
    {
        CharacterStats stats = target.GetComponent<CharacterStats>();
        if (stats == null || m_lastAttackIndex < 0 || m_lastAttackIndex >= m_attackStepsList.Length || m_targetsHit.Contains(target))
            return;

        m_targetsHit.Add(target);
        stats.UpdateAmount(ECharacterStatType.Health, -m_attackStepsList[m_lastAttackIndex].m_damage);
    }

    // ---------------------------------------------------
    // 
    // Name:	private void SwitchHitDetection
    /// <summary>
    /// Enables/Disables the hit detection object.
    /// </summary>
    /// <param name="enable"> If the hit detextion shoudl be enabled.</param>
    // ---------------------------------------------------
    private void SwitchHitDetection(bool enable)
    {
        m_hitDetector.SetActiveRecursively(enable);
    }

    /// <summary>
    /// Debug function.
    /// </summary>
    private void OnDrawGizmosSelected()
    {       
    }

    /// <summary>
    /// Sets the maximum number of attack steps the weapon is capable of performing.
    /// Set it to 0 for locking it entirely.
    /// By default, the maximum number of attack steps is specified at the Awake() method.
    /// </summary>
    public void SetUnblockedAttackSteps(int maxAttackSteps)
    {
        m_maxAvailableAttackSteps = Mathf.Clamp(maxAttackSteps, 0, m_attackStepsList.Length);
    }

    /// <summary>
    /// Applies a damage modifier to the specified attack step. This modifier is temporal, and is reset when unequipping the weapon.
    /// </summary>
    /// <param name="attackStepIdx">Attack step to apply the damage modifier</param>
    /// <param name="damageUpdateFactor">Damage update</param>
    public void ApplyAttackStepDamageModifier(int attackStepIdx, float damageUpdateFactor)
    {
        if (attackStepIdx < 0 || attackStepIdx >= m_attackStepsList.Length) return;
        if (damageUpdateFactor < 0) return;
        m_attackStepsList[attackStepIdx].m_damage += damageUpdateFactor;
    }

    public override void Fire()
    {
    }

    public void NotifyTargetWasHit(GameObject target)
    {
        ProcessTargetInteraction(target);
    }

    public override void OnEquipped()
    {    
    }

    public override void OnUnequipped()
    {
    }

    public void OnHit()
    {
    }
}
