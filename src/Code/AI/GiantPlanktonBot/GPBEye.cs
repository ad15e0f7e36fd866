/*
 * Eye part of the giant bot that turns incoming hits into defeat attempts on its owner.
 */
using UnityEngine;

public class GPBEye : AIBehavior
{
	public GiantPlanktonBotBehaviour m_owner;

	protected override void DoOnDefeated(DamageRecordsGroup Group)
	{
	}
	
	public override void ControllerUpdate()
	{
	}
	
	protected override void DoUpdate()
	{
	}
	
	public override void OnDefeated(DamageRecordsGroup Group)
	{
	}
	
	/// <summary>
	/// The damager object is destroyed on every path, and the owner's TryOnDefeated runs only when
	/// neither the eye's MemberState nor its stats are defeated.
	/// </summary>
	void OnHitDetailed(GameObject damager, float damage, DamageSource source)
	{
		if(m_currentState.m_isDefeated)
		{
			Destroy(damager);
			return;	
		}

		if(!m_characterStats.IsDefeated)
		{
			m_owner.TryOnDefeated();
		}

		Destroy(damager);
	}
}
