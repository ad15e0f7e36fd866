using UnityEngine;

public partial class WeaponPlayerMelee
{
    // Equipped and cooled down since the last attack.
    public override bool CanFire()
    {
        return m_isEquipped && Time.time >= m_lastAttackTime + m_coolDownTime;
    }
}
