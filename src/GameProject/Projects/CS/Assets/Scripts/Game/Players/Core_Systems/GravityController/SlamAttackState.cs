using UnityEngine;

public class SlamAttackState : BaseCharacterState
{
    // ---------------------------------------------------
    // Name:	private enum SlamState
    /// <summary>
    /// Just some states to know when to do what and when to reset.
    /// </summary>
    // ---------------------------------------------------
    private enum SlamState
    {
        WAITING = 0,
        FALLING,
        RECOVERING
    }
    private float ElapsedTime;
    private float WaitTime;
    private float RecoverTime;
    private LayerMask Mask;
    private SlamState State;

    //Slam in animation name
    private static string SlamIn = null;
    //Slam out animation name
    private static string SlamOut;

    // ---------------------------------------------------
    // Name:	private void OnEnable
    /// <summary>
    /// Start out in the correct state and prepare the needed data.
    /// </summary>
    // ---------------------------------------------------
    private void OnEnable()
    {
        
    }

    // ---------------------------------------------------
    // Name:	public override void InitState
    /// <summary>
    /// Reset the states and get the Physic object data for the recovery.
    /// </summary>
    /// <param name="Controller"> The Player state that invoked the state.</param>
    // ---------------------------------------------------
    public override void InitState( GamePlayer Controller)
    {
        
    }

    // ---------------------------------------------------
    // Name:	public override void HandleState
    /// <summary>
    /// Checks for the right state and handles the slam sequence every frame.
    /// </summary>
    /// <param name="Controller"> The Player state that invoked the state.</param>
    // ---------------------------------------------------
    public override void HandleState( GamePlayer Controller)
    {
        
    }
}
