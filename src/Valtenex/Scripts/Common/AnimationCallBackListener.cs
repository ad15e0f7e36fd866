/*
 * Holds a CharacterAnimationController reference and three static clip names shared by all
 * instances, with parameterless methods for jump-in, landing and slam-in completion.
 */
using UnityEngine;

public class AnimationCallBackListener : MonoBehaviour
{
    public CharacterAnimationController Controller;
    
    private static string JumpIdle = null;
    
    private static string SlamIdle;
    
    private static string Idle;

    public void JumpInFinished()
    {
    }

    public void Landed()
    {
    }

    public void SlamInFinishyed()
    {
    }
}
