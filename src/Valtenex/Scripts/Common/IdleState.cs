using UnityEngine;

/// <summary>
/// A character state with static idle and landing clip names and per-instance idle timer and length
/// values, both starting at 0.
/// </summary>
public class IdleState : BaseCharacterState
{
	private static string Idle=null;
	
	private static string Landing;
	
	private float m_idleTimer = 0.0f;
	
	private float m_idleLenght = 0.0f;
		
	void OnEnable()
    {
	}
	
	public override void InitState (GamePlayer Controller)
    {
	}

	public override void HandleState (GamePlayer Controller)
    {
	}
}
