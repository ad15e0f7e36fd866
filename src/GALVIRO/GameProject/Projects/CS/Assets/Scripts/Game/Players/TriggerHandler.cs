using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// This class processes the player trigger actions. Player triggers(ext. of this class)
/// fires the process function for example when they collide with a trigger area. 
/// This class is subscribed to listen for selected trigger actions, this class carries out that 
/// action using the InteractionEvent class.
/// </summary>
public class TriggerHandler : MonoBehaviour
{
    private Player m_owner;
    private int m_playerSlot;

    public void RegisterOwner(Player player, int playerSlot)
    {
        m_owner = player;
        m_playerSlot = playerSlot;
    }
    /// <summary>
    /// When a player triggers something use Lookup AssetBundle to find what it is associated with.
    /// </summary>
    /// <param name="other">The object the player collided with.</param>
    /// <remarks>
    /// Currently, as of 5/13/2012 it is only being used to find the WeaponCollectibles.
    /// </remarks>
    public void OnTriggerEnter(Collider other)
    {
        //if the lookup finds the other item then set it to something until the user decides to equip or not and set the active weapon.
        //rightnow it is auto equips
        OnTriggerEnterNew(other.gameObject);
    }

    static Dictionary<string, int> TriggerTagsToIndices = null;

    public void OnTriggerEnterNew(GameObject other)
    {
    }
}
