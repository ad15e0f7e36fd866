/*
 * Links a CharacterStats, BipedLocomotion, animation controller and owning Player to an array of
 * character states. It keeps arrays of current and previous states, the latest InputData and a
 * jump counter starting at 0. Initialize receives the locomotion and the owner, StepUpdate takes
 * each input step, and ChangeToState selects a state by CharState.
 */
using UnityEngine;

public class GamePlayer : MonoBehaviour
{
    public CharacterStats m_characterStats;

    public BipedLocomotion m_locomotion;

    public BaseCharacterState[] m_allStates;

    public CharacterAnimationController m_animationController;

    public Player m_owner;

    public AttackAnimationHandler SuperHeroAttackHandler;

    public bool m_initialized = false;

    public BaseCharacterState[] m_currentState;
    
    public BaseCharacterState[] m_prevState;

    public InputData m_currentInputData;

    public int JumpCounter = 0;

    public void Initialize(BipedLocomotion locomotion, Player Owner)
    {
    }

    private void AddState(BaseCharacterState state)
    {
    }

    public void StepUpdate(InputData data)
    {
    }

    public void ChangeToState(CharState state)
    {
    }
}
