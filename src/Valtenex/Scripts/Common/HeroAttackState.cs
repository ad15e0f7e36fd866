using UnityEngine;

/// <summary>
/// A character state for hero attacks, with a public CanProceed flag, an elapsed time, an attack
/// index starting at 0, a layer mask, and a CheckDamage that takes the controller and a step
/// number.
/// </summary>
public class HeroAttackState : BaseCharacterState
{
    public bool CanProceed;

    private float ElapsedTime = 0;

    private int CurrentAttack = 0;
	
	private LayerMask Mask;

    void OnEnable()
    {
    }

    public override void InitState(GamePlayer Controller)
    {
    }

    public override void HandleState(GamePlayer Controller)
    {
    }

	public void CheckDamage(GamePlayer Controller, int StepNum)
	{
	}
}
