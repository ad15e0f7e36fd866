/*
 * Restorable spawner configured with an initial wait, an ordered array of SpawnElement entries, a
 * spawn-on-awake option and an InteractionEvent. It tracks spawned teams in a list and runs
 * spawning and all-dead checks as coroutines.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class AISpawner : Restorable
{
	/// <summary>
	/// Each entry gives a team, a spawn Transform, a delay before the next entry and whether to
	/// wait for the previous team's death.
	/// </summary>
	[Serializable]
	public class SpawnElement
	{
		public AITeam m_team;

		public Transform m_position;

		public float m_delayUntilNext;

		public bool m_waitUntilPreviousDead;
	}

	[SerializeField]
	private float m_initialWaitTime;

	[SerializeField]
	private SpawnElement[] m_teamsToSpawn;

	[SerializeField]
	private bool m_spawnOnAwake;

	[SerializeField]
	private InteractionEvent m_onAllDeadEvent;

	private bool m_spawnerStarted;

	private List<AITeam> m_spawnedTeams;

	private bool m_checkAllDead;

	private void Start()
	{
	}

	private void OnTriggerEnter(Collider col)
	{
	}

	private void OnDrawGizmos()
	{
	}

	public void SpawnTeams()
	{
	}

	private IEnumerator SpawnerCoroutine()
	{
		return null;
	}

	private IEnumerator CheckAllEnemiesDead()
	{
		return null;
	}

	public override void Restore()
	{
	}
}
