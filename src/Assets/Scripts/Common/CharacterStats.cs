/*
 * Stores a character's stats as a serialized CharacterStat array and exposes operations to set,
 * reset, increment, max out and restore them, plus energy helpers that take fill or drain times in
 * seconds. Listeners can subscribe to stat-updated, hit, detailed-hit and defeated events: a
 * detailed hit carries the damager, the amount and a DamageSource, and a defeat carries a
 * DamageRecordsGroup. Damage history is kept as lists of attacker objects, float amounts and
 * DamageSource values, next to a received-damage modifier. CharacterStatConstraint pairs a stat
 * type with a constraint type and a list of affected player types for editing in the inspector.
 */
using UnityEngine;
using System.Collections.Generic;

[System.Serializable]
public class CharacterStatConstraint
{
	// class variables
	[SerializeField]
	private ECharacterStatType				eType;
	[SerializeField]
	private ECharacterStatConstraintType	eConstraintType;
	[SerializeField]
	private List<EPlayerType>				m_affectedPlayers;
}

public partial class CharacterStats : Restorable
{
	[SerializeField]
	protected CharacterStat[] m_stats;
	/// <summary>
	/// These public flags are serialized by Unity and editable per instance in the inspector.
	/// </summary>
	public bool m_invincible;
	public bool m_DamageableFromNormal;
	public bool m_DamageableFromSuperPowers;
	public bool m_DamageableFromBurgers;
	public bool m_triggerOnly;
	
	// delegate for when stat is updated
	public delegate void OnCharacterStatUpdated (ECharacterStatType statType, float newStatAmount);
	/// <summary>
	/// Occurs when on character stat updated event.
	/// </summary>
	public event OnCharacterStatUpdated OnCharacterStatUpdatedEvent;
	
	// delegate for when hit
	public delegate void OnHit ();
	/// <summary>
	/// Occurs when on hit event.
	/// </summary>
	public event OnHit OnHitEvent;
	
	public delegate void OnHitDetailed (GameObject damager, float damage, DamageSource source);
	/// <summary>
	/// Occurs when on hit event.
	/// </summary>
	public event OnHitDetailed OnHitDetailedEvent;
	
	public delegate void OnDefeated (DamageRecordsGroup records);
	public event OnDefeated OnDefeatedEvent;

	// records
	private List<GameObject>				m_damageRecordGOs;
	private List<float>						m_damageDone;
    private List<DamageSource>				m_damageSourceTypes;
	private float							m_laserDamage;
    private float                           m_damageReceivedModifier;
	
	public float DamageReceivedModifier
	{
		set { }
	}

    protected virtual void Awake ()
	{
	}

    private void OnDestroy()
    {
    }

	/// <summary>
	/// Because it is static, one array is shared by every CharacterStats instance, and it starts
	/// out null.
	/// </summary>
	private static System.Type[] Signature = null;

	private void ResetAmount (CharacterStat stat, float bonus = 0.0f)
	{
	}

    public void ResetAmount (ECharacterStatType statType, float bonus = 0.0f)
	{
	}

    public void SetAmount(ECharacterStatType statType, float amount)
    {
    }
	
	public void UpdateAmount(ECharacterStatType statType, float increment)
	{
		// Passes no attacker and tags the change as DamageSource.Normal. For example,
		// UpdateAmount(Health, -10) behaves like the four-argument call with a null attacker and
		// the Normal source.
		UpdateAmount(statType, increment, null, DamageSource.Normal);
	}
	
	public void SetToMax(ECharacterStatType statType)
	{
	}
	
	public override void Restore()
	{
	}
	
	public void ResetHealth (float bonus = 0.0f)
	{
	}
	
    private void UpdateDamageRecords(float newAmount, GameObject attackerObj, DamageSource source)
    {
    }
	
	public void IncreaseEnergy (float timeToFillEnergyBarInSecs)
	{
	}
	
	public void DecreaseEnergy (float timeToEmptyEnergyBarInSecs)
	{
	}

    public void UpdateEnergy(CharacterStat energyStat, float newAmount)
    {
    }
}
