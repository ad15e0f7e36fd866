using UnityEngine;

/// <summary>
/// This class is in charge of control melee weapons.
/// 
/// It will handle the attacks made by this weapon, has the hit box and its damage values.
/// </summary>
public partial class WeaponPlayerMelee : Weapon
{
    //the type of melee weapon
    [SerializeField]
    EWeaponMeleeType m_weaponType = EWeaponMeleeType.Melee_Slam;

    //the attacks this weapon can do
    [SerializeField]
    public MeleeAttackStep[] m_attackStepsList;

    //the amount of time the combo can stay if no attack has been made
    [SerializeField]
    public float m_maxTimeToChainSteps = 1;

    //the residual time after the combo is made and starts from the beginning
    [SerializeField]
    public float m_lastStepRecoveryTime = 4;

    /// <summary>
    /// The layer mask of all the objects this weapon can hit
    /// </summary>
    [SerializeField]
    public LayerMask m_collisionLayerMask;

    //this saves the attack the player was on so it knows which one to play next
    private int m_lastAttackIndex;

    //the max attacks it can do
    private int m_maxAvailableAttackSteps = 0;

    //the Weapon id of the weapon
    public int m_weaponID = 0;

    public WeaponPlayerMelee() { }

    private void Awake()
    {
        //Total steps the melee weapon has
        SetUnblockedAttackSteps(m_attackStepsList.Length);
    }

    private void OnDrawGizmosSelected()
    {
    }

    /// <summary>
    /// Allows us to modify the max attacks this weapon can do at once
    /// </summary>
    public void SetUnblockedAttackSteps(int maxAttackSteps)
    {
        m_maxAvailableAttackSteps = Mathf.Clamp(maxAttackSteps, 0, m_attackStepsList.Length);
    }

    /// <summary>
    /// Allows us to modify the damage of this weapon
    /// </summary>
    /// <param name="attackStepIdx"></param>
    /// <param name="damageUpdateFactor"></param>
    public void ApplyAttackStepDamageModifier(int attackStepIdx, float damageUpdateFactor)
    {
        if (attackStepIdx < 0 || attackStepIdx >= m_attackStepsList.Length) return;
        if (damageUpdateFactor < 0) return;
        m_attackStepsList[attackStepIdx].m_damage += damageUpdateFactor;
    }

    /// <summary>
    /// called when we press the fire button
    /// </summary>
    public override void Fire()
    {
    }

    /// <summary>
    /// called when we equip this weapon
    /// </summary>
    public override void OnEquipped()
    {
    }

    /// <summary>
    /// called when we unequip this weapon
    /// </summary>
    public override void OnUnequipped()
    {
    }
}
