using UnityEngine;

/// <summary>
/// A child class of this get attached to melee contact points and detect when triggered by other players.
/// </summary>
public class MeleeHitDetection : MonoBehaviour
{
    private WeaponMelee Owned;

    /// <summary>
    /// call this right after adding as a component.
    /// </summary>
    public WeaponMelee Owner
    {
        set
        {
            Owned = value;
            
        }
    }
    //If another object exists in the slap area ask it if he is a player and lets attack him
    //has larger then attack distance since monsters move very quick
    //this is a child gameobject with a scale of one that is moved and attack how
    void OnTriggerStay(Collider other)
    {
        if (other.CompareTag(Constants.TagNames.PLAYER))
        {
            Owned.NotifyTargetWasHit(other.gameObject);
        }

        if (other.CompareTag(Constants.TagNames.BREAK_BARRIER))
        {
            other.SendMessage("OnSlap");
        }
    }

}
