using UnityEngine;

/// <summary>
/// A character state whose JumpDelay and FlightTime are protected and start at 0, so subtypes such
/// as ExternalForceState share them.
/// </summary>
public class JumpingState : BaseCharacterState
{
    protected float JumpDelay = 0.0f;

    protected float FlightTime = 0;

	private static string JumpIn=null;
	
	void OnEnable()
    {
	}

    public override void InitState(GamePlayer Controller)
    {
	}

    public override void HandleState(GamePlayer Controller)
    {
	}
}
