using UnityEngine;

/// <summary>
/// A character state with a static push clip name that starts null, plus OnEnable and the
/// InitState/HandleState pair.
/// </summary>
public class PushState : BaseCharacterState
{
	private static string Push=null;
	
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
