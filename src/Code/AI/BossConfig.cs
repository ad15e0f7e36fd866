/*
 * ScriptableObject asset storing a boss's damage-to-stun amount, its stage-change health
 * thresholds and its per-state BossStateInfo entries.
 */
using UnityEngine;

public class BossConfig : ScriptableObject
{
	public float DamageToStun;

	public float[] ChangeStageHealthTrigger;

	public BossStateInfo[] StatesList;
}
