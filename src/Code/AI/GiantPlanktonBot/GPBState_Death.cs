/*
 * Death state holding an enum of animation phases with matching timing constants; InitState puts
 * it back in the first phase with the clock at zero.
 */
using UnityEngine;

public class GPBState_Death : GPBBaseState {

    enum DeathState
    {
        ANIMATING01,
        KNEES,
        ANIMATING02,
        FALL,
        FINAL
    }
    
    const float Knees = 0.06f;
    const float Fall = 1.14f;
    const float TotalAnimation = 3.29f;
    
    DeathState State;
    float ElapsedTime;
    bool m_deadComplete;

    public override void InitState()
    {
        State = DeathState.ANIMATING01;
        ElapsedTime = 0.0f;
    }

    public override void HandleState()
    {
    }
}
