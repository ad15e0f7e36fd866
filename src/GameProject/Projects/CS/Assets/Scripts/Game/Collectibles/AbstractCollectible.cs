using UnityEngine;

/// <summary>
/// All collectibles in the game should implement MonoBehavior.
/// 
/// Abstract collectible basically handles all common Monobehavior events to all collectibles, and controls rotation. Other objects, such
/// as permanent collectibles, will just inherit directly from this script.
/// 
/// </summary>
public abstract class AbstractCollectible : Restorable, ICollectible, IPoolable
{

    //if this is true, the gameObject will constantly rotate
    [SerializeField]
    private bool m_doesRotate = true;

    //gets the amount of degrees 
    [SerializeField]
    protected float m_degreesToRotate = 0.0f;

    //an array of all scripts that should be deactivated and restarted when collecting this object
    protected Restorable[] m_componentsToRestore;

    //the object pool this belongs to
    protected ObjectPool m_pool;

    //has this object been collected already or not?
    protected bool m_wasCollected;

    //the transform component
    protected Transform m_transform;

    /// <summary>
    /// implements interface OnCollected
    /// </summary>
    /// <param name="collector">the object that collected this item</param>
    public abstract void OnCollected(GameObject collector);

    // gets all components of type Restorable, in case they need deactivated and reactivated
    private void Awake()
    {
        
    }

    /// <summary>
    /// implements interface OnAwake
    /// </summary>
    protected virtual void OnAwake()
    {
        m_transform = transform;
    }

    /// <summary>
    /// function that compute the rotation of the collectible, implements interface IUpdateable
    /// </summary>
    protected void UpdateRotation()
    {
        
    }

    /// <summary>
    /// Implements interface OnTriggerEnter
    /// Checks if this object has been collided with an object with the candidate tag
    /// </summary>
    /// <param name="other"></param>
    protected virtual void OnTriggerEnter(Collider other)
    {
        
    }

    /// <summary>
    /// Implements interface Restorable, in case it needs to call this between state changes from collected / uncollected
    /// </summary>
    public override void Restore()
    {
    }

    /// <summary>
    /// Implements interface PlayBack, in case it needs to call this between state changes from uncollected to collected
    /// </summary>
    public override void PlayBack()
    {
    }

    /// <summary>
    /// Interface IPoolable
    /// </summary>
    public void OnPoolCreate()
    {
        
    }

    /// <summary>
    /// Interface IPoolable
    /// </summary>
    public void OnPoolRelease()
    {
        
    }

    /// <summary>
    /// Interface IPoolable
    /// </summary>
    /// <param name="pool"></param>
    public void SetPool(ObjectPool pool)
    {
        
    }

    /// <summary>
    /// Restore every component in depth in the tree
    /// </summary>
    public void DeepRestore()
    {
        
    }

    /// <summary>
    /// Play back every component in depth in the tree
    /// </summary>
    public void DeepPlayBack()
    {
        
    }
}
