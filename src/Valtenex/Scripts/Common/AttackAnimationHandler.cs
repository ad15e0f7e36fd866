/*
 * Links a legacy Animation component to a GamePlayer and its normal and hero attack states. The
 * three attack clips and the ranged-in clip are named by constants, and their AnimationStates are
 * held in fields. Public methods pair blend and call steps for the first, second and third
 * attacks, together with interrupt, stop, movement toggles and character-specific callbacks. The
 * three StopsMovementOn flags are set per attack step in the inspector.
 */
using UnityEngine;

public class AttackAnimationHandler : MonoBehaviour
{
    private const string Atk01 = "Attack01";
	private const string Atk02 = "Attack02";
	private const string Atk03 = "Attack03";
	private const string RangedIn = "RangedIn";
	
	public Animation Animation;
	public GamePlayer Controller;
	public AttackingState NormalState;
	public  HeroAttackState SuperState;

	public bool StopsMovementOnFirst;
	public bool StopsMovementOnSecond;
	public bool StopsMovementOnThird;
	
	public bool BlendBackToNothingActivated;
	
	private string Current;
	
	private AnimationState RangedAttack;
	private AnimationState FirstAttack;
	private AnimationState SecondAttack;
	private AnimationState ThirdAttack;
	
	private AnimationState LastState;

	/// <summary>
	/// Init receives the GamePlayer, while the public Controller field can also be assigned in the
	/// inspector.
	/// </summary>
	public void Init (GamePlayer dController)
    {
	}

	void Update()
    {
	}
	
	public void BlendFirstAttack()
	{
	}
	
	public void FirstAttackCall()
	{
	}
	
	public void CanProceed()
	{
	} 
	
	public void InterruptAttackSequence()
	{
	}
	
	public void StartRangedAttack()
	{
	} 
	
	public void InterruptRangedAttackSequence()
	{
	}
	
	public void BlendSecondAttack()
	{
	}
	
	public void SecondAttackCall()
	{
	}
	
	public void BlendThirdAttack()
	{
	}
	
	public void ThirdAttackCall()
	{
	}
	
	public void BlendBackToNothing()
	{
	}
	
	public void StopAttacks()
	{
	}

	public void StopMovement()
	{
	}
	
	public void AllowMovement()
	{
	}

	#region CharacterSpecificAnimationCallbacks
	
	// SANDY
	public void SandyAttackCallBack()
	{
	}

	// PLANKTON
	public void PlanktonAttackCallBack()
	{
	}
	
	public void PlanktonAttackFinishedCallBack()
	{
	}

	public void MrKrabsCallBack()
	{
	}

	public void MrKrabsFinishCallBack()
	{
	}
	
	public void SquidwardCallBack()
	{
	}
	
	public void SquidwardFinishCallback()
	{
	}
	

	public void PatrickCallBack()
	{
	}
	
	public void PatrickFinishCallBack()
	{
	}
	
	#endregion
	
	/// <summary>
	/// This method is private, so it can only be reached from inside this handler.
	/// </summary>
	private void RotateTowardsTarget ()
    {
    }
}
