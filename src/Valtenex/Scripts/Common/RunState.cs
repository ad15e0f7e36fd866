using UnityEngine;

/// <summary>
/// A character state with a static run clip name that starts null, plus OnEnable and the
/// InitState/HandleState pair.
/// </summary>
public class RunState : BaseCharacterState
{
	private static string Run=null;
	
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
