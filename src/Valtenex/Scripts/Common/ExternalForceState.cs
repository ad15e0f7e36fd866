/*
 * Derives from JumpingState and so inherits its protected JumpDelay and FlightTime. Its private
 * static JumpIn is separate from the one in JumpingState.
 */
using UnityEngine;

public class ExternalForceState : JumpingState
{
    private static string JumpIn=null;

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
