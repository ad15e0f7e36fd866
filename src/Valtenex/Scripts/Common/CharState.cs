public enum CharState
{
	Idle,
	Run,
	Jumping,
	DoubleJumping,
	Falling,
	Attacking,
	AwaitingAttack,
	HeroAttack,
	HeroRangeAttack,
	RangedWeaponFire,
	Push,
	ExternalForce,
	Defeat
}
