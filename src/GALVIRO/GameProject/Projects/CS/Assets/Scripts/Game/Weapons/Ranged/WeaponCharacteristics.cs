namespace Galatea.Mechanics
{
    // What a weapon has left to shoot.
    public class WeaponCharacteristics
    {
        private int m_clipLeft;

        public WeaponCharacteristics( int clipLeft )
        {
            m_clipLeft = clipLeft;
        }

        public int GetClipLeft()
        {
            return m_clipLeft;
        }
    }

    // Holds the weapon whose clip is in use.
    public class ClipContainer
    {
        private WeaponRanged m_currentWeapon;

        public ClipContainer( WeaponRanged currentWeapon )
        {
            m_currentWeapon = currentWeapon;
        }

        public WeaponRanged GetCurrentWeapon()
        {
            return m_currentWeapon;
        }
    }
}
