/*
 * Unity component holding settings for spawning collectibles from a named object pool, plus a
 * running spawn count and a flag for whether the last spawned item was collected.
 */
using UnityEngine;

public class CollectibleSpawner : MonoBehaviour
{
    [SerializeField]
    private string m_collectiblePoolName;

    [SerializeField]
    private float m_spawnRadius;
    [SerializeField]
    private float m_timeBetweenSpawns;
    [SerializeField]
    private int m_maxSpawns;

    [SerializeField]
    private bool m_playOnEnable;

    private bool m_lastSpawnedCollected;

    private ObjectPool m_pool;
    private int m_spawnedCount = 0;

    void Awake()
    {
        
    }

    void OnEnable()
    {
        
    }

    void OnDrawGizmos()
    {
        
    }

    /// <summary>
    /// Matches Collectible.OnCollectedDelegate, so it can be subscribed to OnCollectedEvent.
    /// </summary>
    void OnItemCollected(Collectible item)
    {
        
    }

    public void ResetSpawner()
    {
        
    }

}
