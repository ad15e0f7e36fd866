using UnityEngine;

public partial class WeaponRanged
{
    // Equipped, cooled down since the last shot, and with ammo left.
    public override bool CanFire()
    {
        return m_isEquipped && Time.time >= m_lastFireTime + m_coolDownTime && m_currentAmmo > 0;
    }

    public Galatea.Mechanics.WeaponCharacteristics GetCharacteristics()
    {
        return new Galatea.Mechanics.WeaponCharacteristics( m_currentAmmo );
    }
}
