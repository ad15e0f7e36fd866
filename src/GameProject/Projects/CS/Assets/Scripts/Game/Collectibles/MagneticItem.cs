/*
 * Unity component holding settings for pulling an item toward an owner: pickup radius, absorption
 * timer, elapsed time, current force, and a link to an AbstractCollectible.
 */
using UnityEngine;


public class MagneticItem : MonoBehaviour
{
    public AbstractCollectible OnCollectedCaller = null;

    //public properties
    public GameObject Owner
    {
        set
        {
        }
    }

    //private body
    private bool m_moveToOwner = false;
    private float m_currentForce;
    private float m_timeAccumulation = 0.1f;
    [SerializeField]
    private float m_absorptionTimer = 0.1f;
    [SerializeField]
    private float m_pickUpRadius = 3.0f;

    protected GameObject m_owner;
    public Transform m_transform;

    void Update()
    {
        
    }
}
