/// <summary>
/// Four values, STATE_EASY through STATE_DEATH, numbered 0 to 3 in order.
/// </summary>
public enum GPBDifficultyState
{
	STATE_EASY,
	STATE_MED,
	STATE_HARD,
	STATE_DEATH
}
