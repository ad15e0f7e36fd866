using UnityEngine;

/// <summary>
/// A character state with an inspector-set animation name and a stored GamePlayer. It has a handler
/// named after a weapon-consumed event, and StopThisState takes the weapon and the controller.
/// </summary>
public class RangedWeaponFireState : BaseCharacterState
{
    public string AnimationName;

    public GamePlayer m_Controller;

    void OnEnable()
    {
    }

    public override void InitState(GamePlayer Controller)
    {
    }

    void EquippedRangedWeapon_OnWeaponConsumedEvent()
    { 

    }

    public override void HandleState(GamePlayer Controller)
    {
    }

    void StopThisState(WeaponRanged theWeapon, GamePlayer Controller)
    {
    }
}
