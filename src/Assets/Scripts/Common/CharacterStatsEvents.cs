using UnityEngine;
using System.Reflection;

// The stats' bookkeeping: a change of amount raises the events, which also reach the methods of the
// same names (OnCharacterStatUpdated, OnHit, OnHitDetailed, OnDefeated) on the sibling components.
public partial class CharacterStats
{
	private bool m_isDefeated;
	private bool m_siblingsHooked;

	public bool IsDefeated
	{
		get { return m_isDefeated; }
	}

	public CharacterStat GetStat(ECharacterStatType statType)
	{
		if (m_stats == null)
			return null;

		foreach (CharacterStat stat in m_stats)
		{
			if (stat.m_type == statType)
				return stat;
		}
		return null;
	}

	// A hit by attackerObj (or a change with no attacker): the amount moves within [0, max]; a loss is a
	// hit, and the health running out defeats the character (once).
	public void UpdateAmount(ECharacterStatType statType, float increment, GameObject attackerObj, DamageSource source)
	{
		CharacterStat stat = GetStat(statType);
		if (stat == null || (increment < 0.0f && m_invincible))
			return;

		HookSiblings();

		stat.m_amount = Mathf.Clamp(stat.m_amount + increment, 0.0f, stat.m_maxAmount);
		if (OnCharacterStatUpdatedEvent != null)
			OnCharacterStatUpdatedEvent(statType, stat.m_amount);

		if (increment >= 0.0f)
			return;

		if (OnHitEvent != null)
			OnHitEvent();
		if (attackerObj != null && OnHitDetailedEvent != null)
			OnHitDetailedEvent(attackerObj, -increment, source);

		if (statType == ECharacterStatType.Health && stat.m_amount <= 0.0f && !m_isDefeated)
		{
			m_isDefeated = true;
			if (OnDefeatedEvent != null)
				OnDefeatedEvent(new DamageRecordsGroup());
		}
	}

	private void HookSiblings()
	{
		if (m_siblingsHooked)
			return;

		m_siblingsHooked = true;
		foreach (MonoBehaviour sibling in GetComponents<MonoBehaviour>())
		{
			if (sibling == this)
				continue;

			OnCharacterStatUpdatedEvent += (OnCharacterStatUpdated)SiblingMethod(sibling, typeof(OnCharacterStatUpdated));
			OnHitEvent += (OnHit)SiblingMethod(sibling, typeof(OnHit));
			OnHitDetailedEvent += (OnHitDetailed)SiblingMethod(sibling, typeof(OnHitDetailed));
			OnDefeatedEvent += (OnDefeated)SiblingMethod(sibling, typeof(OnDefeated));
		}
	}

	// The sibling's method named as the delegate and taking its arguments, as that delegate (or null).
	private static System.Delegate SiblingMethod(MonoBehaviour sibling, System.Type delegateType)
	{
		ParameterInfo[] parameters = delegateType.GetMethod("Invoke").GetParameters();
		System.Type[] signature = new System.Type[parameters.Length];
		for (int i = 0; i < parameters.Length; i++)
			signature[i] = parameters[i].ParameterType;

		MethodInfo method = sibling.GetType().GetMethod(delegateType.Name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, signature, null);
		if (method == null || method.ReturnType != typeof(void))
			return null;
		return System.Delegate.CreateDelegate(delegateType, sibling, method);
	}
}
