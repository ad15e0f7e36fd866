/*
 * Holds one AI team's setup and live roster. The setup is a serializable array of member entries,
 * each naming an object pool and giving an initial Transform. Alongside it sit patrol Transforms,
 * an InteractionEvent for when the team is defeated, a last-enemy-position flag and the runtime
 * List of AIBehavior members. As a Restorable it overrides Restore, and outside code calls
 * ComesFromSpawner to mark the team as spawner-created.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class AITeam : Restorable
{
	/// <summary>
	/// [Serializable] lets Unity save each entry, so m_membersConfig can be edited as an array in
	/// the Inspector.
	/// </summary>
	[Serializable]
	public class AITeamMember
	{
		public string m_memberPoolName;

		public Transform m_initialPosition;
	}

	public bool m_checkedForPlayerThisFrame;

	/// <summary>
	/// SerializeField keeps these private fields editable and saved with the scene while hiding
	/// them from other classes.
	/// </summary>
	[SerializeField]
	private AITeamMember[] m_membersConfig;

	[SerializeField]
	private Transform[] m_patrolTransforms;

	[SerializeField]
	private InteractionEvent m_onTeamDefeatedEvent;

	[SerializeField]
	private bool m_usesLastEnemyPosition;

	public List<AIBehavior> m_members = new List<AIBehavior>();

	private bool m_canSeePlayer;

	private bool m_isTeamVisible;

	private AIBehavior m_lastMember;

	private bool m_comesFromSpawner = false;

	public bool m_persistEvenEmpty = false;

	private bool hasMembers
	{
		get
		{
			return false;
		}
	}

	public bool GlobalPatrol { set; get; }

	private void Start()
	{
	}

	private void OnDrawGizmos()
	{
	}

	private void OnDrawGizmosSelected()
	{
	}

	public void UpdateMembers()
	{
	}

	public void UpdatePlayerTargetsWithTeam(Player player)
	{
	}

	public void AskMembersIfTheyCanSeeThePlayer()
	{
	}

	public void NotifyMembersTargetWasSeen(Player newTarget)
	{
	}

	public void AddMemberManually(AIBehavior AddMe)
	{
	}

	public void MemberDefeated(AIBehavior member, float waitTime)
	{
	}

	private void CheckForAlive()
	{
	}

	private IEnumerator SpawnMembersWithDelay(float delayTime)
	{
		return null;
	}

	public void SpawnTeam()
	{
	}

	private void SpawnMember()
	{
	}

	/// <summary>
	/// m_comesFromSpawner starts false, and this call only ever sets it to true.
	/// </summary>
	public void ComesFromSpawner()
	{
		m_comesFromSpawner = true;
	}

	public override void Restore()
	{
	}

	public void OnRestoreCallback()
	{
	}

	public void DrawPatrolPointsGizmo()
	{
	}

	private void KillMembers()
	{
	}

	private void ClearMembers()
	{
	}
}
