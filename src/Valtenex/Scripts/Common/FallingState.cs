/*
 * A character state with a static fall clip name that starts null, plus OnEnable and the
 * InitState/HandleState pair.
 */
using UnityEngine;

public class FallingState : BaseCharacterState
{
    private static string Fall = null;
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
