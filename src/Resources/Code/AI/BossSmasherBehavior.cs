/*
 * Boss component holding an attack delay, damage, knockback speed, a floor detector, a vision cone
 * angle and rotation dampening. It keeps an Animator, the target Player, attack timers and a list
 * of players hit, and exposes a static achievement method.
 */
using System.Collections.Generic;
using UnityEngine;

public class BossSmasherBehavior : MonoBehaviour
{
	[SerializeField]
	private float m_attackDelay;

	[SerializeField]
	private float m_damage;

	[SerializeField]
	private float m_knockbackSpeed;

	[SerializeField]
	private Transform m_floorDetector;

	[SerializeField]
	private float m_visionConeAngle;

	[SerializeField]
	private float m_rotationDampening;

	private Animator m_animator;

	private Player m_target;

	private float m_attackTimer;

	private List<Player> m_playersHit;

	/// <summary>
	/// Static, so one flag is shared by every BossSmasherBehavior and the static
	/// AwardCantTouchThisAchievement can read it without an instance.
	/// </summary>
	private static bool m_mainPlayerHit;

	private bool m_wasIdle;

	private float m_attackAnimTimer;

	private Transform m_transform;

	private void Start()
	{
	}

	private void OnDrawGizmos()
	{
	}

	private void Update()
	{
	}

	private void OnTriggerEnter(Collider col)
	{
	}

	private void OnDestroy()
	{
	}

	private void OnLevelFinished()
	{
	}

	public static void AwardCantTouchThisAchievement()
	{
	}

	private void OrientToPlayer()
	{
	}

	private void SmashAttack()
	{
	}
}
