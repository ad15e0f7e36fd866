/*
 * A character state with a static clip name that starts null and is shared by all instances, plus
 * OnEnable and the InitState/HandleState pair.
 */
using UnityEngine;

public class AwaitingAttackState : BaseCharacterState
{
	private static string Hit=null;
	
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
