using UnityEngine;

/// <summary>
/// A character state that names the ranged-in clip as a constant and keeps a private
/// AttackAnimationHandler alongside OnEnable and InitState/HandleState.
/// </summary>
public class HeroRangeAttackState : BaseCharacterState
{
	private const string RangedIn = "RangedIn";
	
	private AttackAnimationHandler Handler;
	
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
