using UnityEngine;

/// <summary>
/// This class is in charge of controlling the ammo collectible of the game.
/// 
/// Ammo collectibles increase the ammo capacity of the selected ammo type of the weapon a player currently is using.
/// </summary>
public class AmmoCollectible : Collectible
{
    //the ammo type of collectible e.g.
    [SerializeField]
    private EAmmoType m_ammoType = EAmmoType.Linear;

    public AmmoCollectible(){}

    protected override void OnCloseEnough()
    {
    }

    protected override void OnTriggerEnter(Collider other)
    {
    }
}
