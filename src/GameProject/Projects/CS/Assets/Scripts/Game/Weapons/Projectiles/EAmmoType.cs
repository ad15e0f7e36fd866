/// <summary>
/// One value, Linear, numbered 0 and therefore the enum's default.
/// </summary>
public enum EAmmoType
{
	Linear
}
