/*
 * Restorable boss that holds range, speed, angular speed, obstacle damage and height settings,
 * follow-point Transforms with an index array, and a CheckPointHandler. It keeps attack, hit and
 * roar timers and an obstacle count, and uses Unity's Start, Update, LateUpdate, OnTriggerEnter
 * and OnDestroy callbacks.
 */
using UnityEngine;

public class BossChaserBehavior : Restorable
{
	private const string m_patrolPointsGameObjectContainerName = "PatrolPoints";
	private const string m_endLevelLiteral = "EndLevel";
	[SerializeField]
	float m_range;
	[SerializeField]
	float m_speed;
	[SerializeField]
	float m_angularSpeed;
	[SerializeField]
	float m_obstaclesDamage;
	[SerializeField]
	float m_midHeight;
	[SerializeField]
	float m_highHeight;
	[SerializeField]
	Transform[] m_followPoints;
	[SerializeField]
	int[] m_nearToChekpointIndexes;
	[SerializeField]
	CheckPointHandler m_checkPointTriggeredOnDefeat;
	Weapon m_weapon;
	EnemyAnimationController m_animController;
	CharacterStats m_stats;
	CharacterController m_characterController;
	Transform m_transform;
	Player m_target;
	int m_currentFollowPoint;
	bool m_stop;
	float m_attackTimer;
	float m_hitTimer;
	float m_roarTimer;
	int m_obstaclesLeftUntilDefeat;

	void Start()
	{
	}

	void Update()
	{
	}

	void LateUpdate()
	{
	}

	void OnTriggerEnter(Collider col)
	{
	}

	void OnDestroy()
	{
	}

	void OnLevelFinished()
	{
	}

	void OnDrawGizmos()
	{
	}

	public void OnHit()
	{
	}

	/// <summary>
	/// Takes the same DamageRecordsGroup argument as AIBehavior.OnDefeated, although this class is
	/// a Restorable rather than an AIBehavior.
	/// </summary>
	public void OnDefeated(DamageRecordsGroup Group)
	{
	}

	public override void Restore()
	{
	}

	private void CheckIfHitFinished()
	{
	}

	private void FindNearestPoint(Vector3 target)
	{
	}

	private void TryAttack()
	{
	}

	private void CountLiveObstacles()
	{
	}
}
