/*
 * Callback contract invoked with the collecting GameObject when an item is collected.
 */
using UnityEngine;

public interface ICollectible
{
    void OnCollected(GameObject collector);
}
