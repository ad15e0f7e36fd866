using UnityEngine;

public class PermanentCollectible : MonoBehaviour, ICollectible 
{
    [SerializeField]
    private EPermanentCollectibleType m_type = EPermanentCollectibleType.Companion;

    [SerializeField]
    private string m_id;

    //if this is true, the gameObject will constantly rotate
    [SerializeField]
    private bool m_doesRotate = true;

    //gets the amount of degrees 
    [SerializeField]
    private float m_degreesToRotate = 10.0f;

    [SerializeField]
    protected InteractionEvent m_onCollectedEvent;

    private Transform m_transform;
    private bool m_playPageVO = true;

    //how close you have to get
    [SerializeField]
    private float m_absorptionTimer = 0.1f;
    [SerializeField]
    private float m_pickUpRadius = 3.0f;

    private float m_onSightDistance;

    //the player that collected this collectible
    protected GameObject m_owner;

    private bool m_moveToOwner = false;
    private float m_currentForce;
    private float m_timeAccumulation = 0.1f;

    //the items renderer
    private Renderer m_renderer;

    public GameObject Owner
    {
        set
        {
        }
    }

    void Awake()
    {
        
    }

    void Start()
    {
        
    }

    void Update()
    {
        
    }

    public void OnCollected(GameObject collector)
    {
        
    }
}
