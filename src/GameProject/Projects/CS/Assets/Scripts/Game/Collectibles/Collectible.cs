using UnityEngine;
using System.Collections;

/// <summary>
/// All collectibles in the game (except permanent collectibles) should call Collectible.cs from the Monobehavior level
/// 
/// At the attribute level on the interface, all collectibles have their own settings, based on
/// what kind of type they are, their amount given, and other attributes (like timers and values).
/// 
/// Base behavior for collectibles refers to an "attractor" (magnetized) object, but this behavior (e.g. to move the objects) is handled
/// in the MagneticItem.cs specialized script. Child classes will implement their own specialized functionalities as well.
/// </summary>
public class Collectible : AbstractCollectible, IUpdateable
{
    // ---------------------------------------------------
    // all collectibles should have a specific enum index depending on their type
    // attributes included in this way are collectible type, their radius, amount and timers,
    // ---------------------------------------------------
    [SerializeField]
    private ECollectibleType m_type = ECollectibleType.Growth;
    [SerializeField]
    private ECoinType m_coinType = ECoinType.GoldDubloon;

    //some collectibles can track the player for a particular amount of time until its picked up
    //this is the distance for when the collectible starts following the player
    [SerializeField]
    private float m_pickUpRadius = 3.0f;

    //the amount given when collected
    [SerializeField]
    private int m_amount = 10;

    //the movement attributes variables: target time, max distance, friction and force
    //are used to make the collectible follow the player
    [SerializeField]
    private float m_movementTargetTime = 0.1f;
    [SerializeField]
    private float m_movementFriction = 10.0f;
    [SerializeField]
    private float m_movementMaxDistance = -0.1f;

    //the time before the collectible is allowed to fly and follow the player.
    [SerializeField]
    private float m_absorptionTimer = 0.1f;

    //the player that collected this collectible
    protected GameObject m_owner;

    //used for the movement forces variables: one for a flags to determine when to follow the player
    //and another one is the force when the collectible is moigfollowing.
    private bool m_moveToOwner = false;
    private float m_currentForce;

    private int m_framecount = 0;

    // ---------------------------------------------------
    // A collectible hashtable to quickly retrieve the collectible
    // by its type. Using a +- switch statement would be very slow.
    // ---------------------------------------------------
    private static Hashtable collectibleType2TagBase;

    //the items renderer
    private Renderer m_renderer;

    // the up to date particle system affected the collectible
    private ParticleSystem m_particles;

    //the player slot of the owner
    private int m_ownerPlayerSlot;

    public delegate void OnCollectedDelegate(Collectible item);
    public event OnCollectedDelegate OnCollectedEvent;

    /// <summary>
    /// Setter for the coinvalue.
    /// </summary>
    public int CoinValue
    {
        set
        {
        }
    }

    /// <summary>
    /// Setter for the owner of this collectible.
    /// </summary>
    public GameObject Owner
    {
        set
        {
        }
    }

    // ---------------------------------------------------
    // 
    // Name:  OnAwake
    /// <summary>
    ///  Called on the first frame this object exists -- called on the script event. 
    /// </summary>
    // ---------------------------------------------------
    protected override void OnAwake()
    {
        
    }

    /// <summary>
    /// Interface IUpdateable, customized update function.
    /// This function updates the movement of the incoming collectible, by aligning it with
    /// its owner's entity, using friction and init velocities. The behavior is magnetic.
    /// </summary>
    public void DoUpdate()
    {
        
    }

    // ---------------------------------------------------
    // 
    // Name:  OnEnable
    /// <summary>
    /// Adds this object to the Updateable list if it has not already been added.
    /// </summary>
    // ---------------------------------------------------
    public void OnEnable()
    {
        
    }

    // ---------------------------------------------------
    // 
    // Name:	OnDisable
    /// <summary>
    /// Removes this object from the Updateable list if it has already been added
    /// </summary>
    // ---------------------------------------------------
    public void OnDisable()
    {
        
    }

    /// <summary>
    /// Does all the processing if this object is collected by someone.
    /// </summary>
    protected void DoOnCollected(GameObject collector)
    {
        
    }

    /// <summary>
    /// Interface. Other objects use this function when this object is collected.
    /// </summary>
    /// <param name="collector">the item collected by someone</param>
    public override void OnCollected(GameObject collector)
    {
        
    }

    /// <summary>
    /// Called from the animation event system in the player. 
    /// This an interface function that other objects can access. This will get this object become a magnetic item, pull it from the different animations this object
    /// might be involved with, and reset its values.
    /// </summary>
    /// <param name="owner">the object this collectible belongs to</param>
    /// <param name="ownerPlayerSlot">the player slot of the owner</param>
    public void OnSpawned(GameObject owner, int ownerPlayerSlot)
    {
        
    }

    /// <summary>
    /// Called when the player gets close enought to a certain distance from this object
    /// </summary>
    protected virtual void OnCloseEnough()
    {
        if (m_particles != null)
            m_particles.Stop();
    }

    /// <summary>
    /// Restores the collectible to its initial state.
    /// </summary>
    override public void Restore()
    {
        
    }
}
