/// <summary>
/// Per-member flag record created anew in AIBehavior.Awake; the giant bot's eye and spawn states
/// read its m_isDefeated.
/// </summary>
public class MemberState
{
	public bool m_canSeePlayer;

	public bool m_isVisible;

	public bool m_isDefeated;

	public bool m_wasReleased;
}
