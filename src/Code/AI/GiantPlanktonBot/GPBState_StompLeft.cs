/*
 * Follows the same timeline as GPBState_Stomp: on the first call after 1.79 from InitState it
 * calls the owner's StompCharacter once and enters STOMP. After 5.13 it changes to
 * GPBState_Waiting, and because the comparisons are strict, a call landing exactly on a threshold
 * does nothing.
 */
using UnityEngine;

public class GPBState_StompLeft : GPBBaseState {
	enum LeftStompState
	{
		ANIMATING,
		STOMP,
		WAIT
	}
	
	
	const float TotalAnimationTime	= 5.13f;
	const float DamageTime = 1.79f;
    const string c_stompSound = "SFX_Boss5a_Footstomp";

	float ElapsedTime;
	LeftStompState CurrentState;

	public override void InitState()
	{
		CurrentState = LeftStompState.ANIMATING;
		ElapsedTime = 0.0f;
	}
	
	public override void HandleState()
	{
		ElapsedTime += Time.deltaTime;
		
		switch(CurrentState)
		{
		case LeftStompState.ANIMATING:
			if(ElapsedTime > DamageTime)
			{
				CurrentState = LeftStompState.STOMP;
                m_owner.StompCharacter();
			}
			break;
		case LeftStompState.STOMP:
			if(ElapsedTime > TotalAnimationTime)
			{
				m_owner.ChangeStateTo<GPBState_Waiting>();
			}
			break;
		}
	}
}
