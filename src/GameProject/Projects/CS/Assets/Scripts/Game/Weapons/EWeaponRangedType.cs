/// <summary>
/// One value, Rifle, numbered 0, so a default instance is Rifle.
/// </summary>
public enum EWeaponRangedType
{
	Rifle
}
