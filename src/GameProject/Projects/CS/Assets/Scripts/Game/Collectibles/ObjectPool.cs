using UnityEngine;

// A pool of reusable objects (enemies, collectibles) that IPoolable objects are handed.
public class ObjectPool : MonoBehaviour
{
}
