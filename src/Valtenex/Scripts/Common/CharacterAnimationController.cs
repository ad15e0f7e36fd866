/*
 * Keeps matching normal and superhero sets of model objects, Animation components, attack roots,
 * attack handlers, clip arrays and name arrays, and stores the current animation's name in a
 * public string.
 */
using UnityEngine;

public class CharacterAnimationController : MonoBehaviour
{
    public GameObject SuperHeroObject;
	public GameObject NormalObject;
    public Player Owner;
	public Animation NormalAnimator;
	public Animation SuperAnimator;
	public Transform NormalAttackRoot;
	public Transform SuperAttackRoot;
	public AttackAnimationHandler NormalAttackHandler;
	public AttackAnimationHandler SuperAttackHandler;
	public AnimationClip[] NormalClips;
	public AnimationClip[] SuperClips;
	public string[] NormalNames;
	public string[] SuperNames;

	public bool SuperHeroUsesWholeBody = false;

	public string CurrentAnimationName;

	public void Initialize()
    {
	}

	/// <summary>
	/// The ref parameter lets this method reassign the caller's string variable. Speed defaults to
	/// 1, and the crossfade variant below also defaults its fade rate to 0.2.
	/// </summary>
	public void ChangeAnimationPlay(ref string changeTo, float speed = 1f)
	{
	}

	public void ChangeAnimationCross(ref string changeTo, float speed = 1f, float CrossFadeRate = 0.2f)
	{
	}

	public void StopAnimation(string toStop)
	{
	}
	
	public void StopAllAttackBlending()
	{
	}

	public void AttackAnimationBlend(int changeTo)
	{
	}
}
