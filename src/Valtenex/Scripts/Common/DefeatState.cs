/*
 * A character state with a per-instance delay of 4, a just-defeated flag that starts false, and a
 * static death clip name that starts null.
 */
using UnityEngine;

public class DefeatState : BaseCharacterState
{
    private float DelayToIdle = 4;

    private bool JustDefeated = false;

	private static string Death=null;
			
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
