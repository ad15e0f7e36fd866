/*
 * A character state deriving directly from BaseCharacterState rather than JumpingState; it keeps
 * its own flight time from 0 and a static jump-in clip name.
 */
using UnityEngine;

public class DoubleJumpingState : BaseCharacterState
{
    private float FlightTime = 0;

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
