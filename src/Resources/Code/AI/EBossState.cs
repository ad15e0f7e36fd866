public enum EBossState
{
	Idle,
	Attack,
	Stunned,
	Defeated
}
