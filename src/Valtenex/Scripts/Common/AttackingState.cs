/*
 * A character state for normal attacks, with a public CanProceed flag, an elapsed time, a current
 * attack index starting at 0, a layer mask, and a constant name for the slam effect pool.
 */
using UnityEngine;

public class AttackingState : BaseCharacterState
{
	private const string Effect= "SlamAttackPool";
	
    public bool CanProceed;

    private float ElapsedTime = 0.0f;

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

    public void DoAttack(int AttackNumber)
    {

    }
}
