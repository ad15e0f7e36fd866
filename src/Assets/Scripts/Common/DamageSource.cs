// What dealt a hit (CharacterStats can be damageable from each kind or not).
public enum DamageSource
{
	Normal,
	SuperPowers,
	Burgers
}
