using UnityEngine;
using System;

/// <summary>
/// Describes the name and the amount of a given reward.
/// </summary>
[Serializable]
public class CollectibleRewardConfig
{
    public ECollectibleType m_rewardType;
    public int m_amountRangeMin = 1;
    public int m_amountRangeMax = 1;
}


/// <summary>
/// This class handles the generation of collectibles based on a damage value
/// </summary>
public class CollectibleRewardHandler : MonoBehaviour
{
    static ECoinType[] coinTypes = null;

    // ---------------------------------------------------
    // 
    // Name:	private static void GetCoinSpawnValues
    /// <summary>
    /// Determines how many coins to spawn, where to spawn them and which coin types to attribute them to.
    /// Based on the damage this object receives.
    /// </summary>
    /// <param name="rewardConfig"> The amount of coins to spawn.</param>
    /// <param name="Dealer"> The GameObject that owns this rewrad.</param>
    /// <param name="Damage"> The damage this object has received.</param>
    /// <param name="Max"> The max health value of that object.</param>
    /// <param name="Pos">The position to deploy the coins</param>
    // ---------------------------------------------------
    static void GetCoinSpawnValues(CollectibleRewardConfig rewardConfig, GameObject Dealer, float Damage, float Max, Vector3 Pos)
    {
        
    }

    // ---------------------------------------------------
    // 
    // Name:	private static void GetAmountForCoinType
    /// <summary>
    /// </summary>
    /// <param name="coinRuleInfo">current coin rule to calculate from</param>
    /// <param name="totalRemainingCoins">keep track of amount of coins to drop depending on the rules we hit</param>
    /// <param name="isLastCoinType">if this is the last coin type to calculate</param>
    /// <param name="pool">out value, the object pool for the resulting coin type</param>
    /// <param name="amount">out value, the amount of deployed coins</param>
    // ---------------------------------------------------
    static void GetAmountForCoinType(CollectibleRules.CoinConfiguration coinRuleInfo, int totalRemainingCoins, 
        bool isLastCoinType, out ObjectPool pool, out int amount)
    {
        pool = null;
        amount = 0;
    }

    // ---------------------------------------------------
    // 
    // Name:	private static void GetHealthRecoverySpawnValues
    /// <summary>
    /// Determines the number of health-recovery items to spawn.
    /// Also, where to spawn and their offset values.
    /// Based on the damage this object receives.
    /// </summary>
    /// <param name="rewardConfig"> The amount of coins to spawn.</param>
    /// <param name="Dealer"> The GameObject that owns this rewrad.</param>
    /// <param name="Damage"> The damage this object has received.</param>
    /// <param name="Max"> The max health value of that object (the BaseCharacter that owns this Rule.</param>
    // ---------------------------------------------------
    static void GetHealthRecoverySpawnValues(CollectibleRewardConfig rewardConfig, GameObject Dealer, float Damage, float Max, Vector3 Pos)
    {
        
    }

    // ---------------------------------------------------
    // 
    // Name:	private static void GetEnergyRecoverySpawnValues
    /// <summary>
    /// Determines the number of energy-recovery items to spawn.
    /// Also, where to spawn and their offset values.
    /// Based on the damage this object receives.
    /// </summary>
    /// <param name="rewardConfig"> The amount of coins to spawn.</param>
    /// <param name="Dealer"> The GameObject that owns this rewrad.</param>
    /// <param name="Damage"> The damage this object has received.</param>
    /// <param name="Max"> The max health value of that object.</param>
    // ---------------------------------------------------
    static void GetEnergyRecoverySpawnValues(CollectibleRewardConfig rewardConfig, GameObject Dealer, float Damage, float Max, Vector3 Pos)
    {
       
    }

    // ---------------------------------------------------
    // 
    // Name:	private static void GetWeaponAmmoSpawnValues
    /// <summary>
    /// Determines the number of weapon ammo items to spawn.
    /// Also, where to spawn and their offset values.
    /// Based on the damage this object receives.
    /// Based on the weapon the Player's holding currently: Have to look it up from the GameObject that owns us.
    /// This event should only work if we damaged a Player, and if they're not in parry state.
    /// </summary>
    /// <param name="rewardConfig"> The amount of coins to spawn.</param>
    /// <param name="Dealer"> The GameObject that owns this rewrad.</param>
    /// <param name="Damage"> The damage this object has received.</param>
    /// <param name="Max"> The max health value of that object.</param>
    // ---------------------------------------------------
    static void GetWeaponAmmoSpawnValues(CollectibleRewardConfig rewardConfig, GameObject Dealer, float Damage, float Max, Vector3 Pos)
    {
        
    }

    // ---------------------------------------------------
    // 
    // Name:	public void SpawnRewards
    /// <summary>
    /// Calculates spawning values based on damage this object received relative to the max value for that object.
    /// </summary> 
    /// <param name="rewardConfig"> The amount of coins to spawn </param>
   /// <param name="Dealer"> The GameObject that owns this rewrad</param>
    /// <param name="Damage"> The damage this object has received </param>
    /// <param name="Max"> The max health value of that object </param>
    // ---------------------------------------------------
    public void SpawnRewards(CollectibleRewardConfig rewardConfig, GameObject Dealer, float Damage, float Max)
    {
        
    }
}
