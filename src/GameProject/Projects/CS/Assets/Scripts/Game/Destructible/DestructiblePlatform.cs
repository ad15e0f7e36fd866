using UnityEngine;

[RequireComponent(typeof(UnityEngine.NavMeshObstacle))]
public class DestructiblePlatform : Destructible
{
    //it is in the air so it needs to fall 
    [SerializeField]
    private bool m_damagedOnlyWithPlayerPresent;

    [SerializeField]
    private string m_destructionSound;

    private bool m_startDestruction = false;

    // waiting for 2 players
    private int m_playersCount = 0;
    private bool m_isDestroyed = false;
    private float m_timeStageStarted;

    [SerializeField]
    private bool m_usesLastKnownPositionForRestore = false;

    private NavMeshObstacle m_navMeshObstacle;

    protected override void Awake()
    {
        
    }

    void Update()
    {
        
    }

    // ---------------------------------------------------
    // 
    // Name:  CheckForDestruction
    /// <summary>
    /// Updates the logic for the destruction of the object.
    /// It checks if the destruction should start based on how many players are in the area and uses 
    /// Utilities.Utilities to calculate the duration it should last.
    /// </summary>
    // ---------------------------------------------------
    private void CheckForDestruction()
    {
        
    }

    void OnTriggerEnter(Collider other)
    {
        
    }

    void OnTriggerExit(Collider other)
    {
        
    }

    public override void Restore()
    {
        if (m_originalTransform != null && !m_usesLastKnownPositionForRestore)
        {
            transform.position = m_originalTransform.position;
            transform.rotation = m_originalTransform.rotation;
            transform.localScale = m_originalTransform.localScale;
        }

        base.Restore();
    }
}
