/// <summary>
/// One value, Melee_Slam, numbered 0, also the enum's default value.
/// </summary>
public enum EWeaponMeleeType
{
	Melee_Slam
}
