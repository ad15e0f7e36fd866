/*
 * Runs a stomp on a fixed timeline from InitState. On the first call after 1.79 it calls the
 * owner's StompCharacter once and enters STOMP, and after 5.13 it changes to GPBState_Waiting;
 * both checks use a strict >, so a call landing exactly on a threshold waits one more call.
 */
using UnityEngine;

public class GPBState_Stomp : GPBBaseState {
	enum RightStompState
	{
		ANIMATING,
		STOMP,
		WAIT
	}
	
	
	const float TotalAnimationTime	= 5.13f;
	const float DamageTime = 1.79f;
    const string c_stompSound = "SFX_Boss5a_Footstomp";

	float ElapsedTime;
	RightStompState CurrentState;

	public override void InitState()
	{
		CurrentState = RightStompState.ANIMATING;
		ElapsedTime = 0.0f;
	}

	public override void HandleState()
	{
		ElapsedTime += Time.deltaTime;

		switch(CurrentState)
		{
		case RightStompState.ANIMATING:
			if(ElapsedTime > DamageTime)
			{
				CurrentState = RightStompState.STOMP;
                m_owner.StompCharacter();
			}
			break;
		case RightStompState.STOMP:
			if(ElapsedTime > TotalAnimationTime)
			{
				m_owner.ChangeStateTo<GPBState_Waiting>();
			}
			break;
		}
	}
}
