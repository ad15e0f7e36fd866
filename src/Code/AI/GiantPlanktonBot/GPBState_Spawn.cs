/*
 * Brings the owner's defeated spawn-team members back into play, then ends with an area stun.
 * InitState gives each defeated member the owner's enemy pool and a path to the owner, appends it
 * to m_activeMembers, raises the spawned count and adds it to ToSpawnCount. HandleState waits
 * until 2.1, releases the members one per interval at SummonPositions, and after a 2.0 pause stuns
 * nearby local players at 5.2 before returning to GPBState_Waiting.
 */
using UnityEngine;

public class GPBState_Spawn : GPBBaseState {

	enum SpawnStates
	{
		ANIMATING,
		SPAWNING,
		ANIMATINGOUT
	};

	const float AnimationTime = 5.2f;
	const float StartSpawningTime = 2.1f;
	const float TimeLeftToSpawn = 2.0f;
	float ElapsedTime;
	float ElapsedSummoningTime;
	float IntervalSummonning;
	float TargetTime;
	SpawnStates State;
	int ToSpawnCount;

	public override void InitState()
	{
		ElapsedTime = 0.0f;
		ElapsedSummoningTime = 0.0f;

		foreach(AIBehavior MyMember in m_owner.m_MySpawnTeam.m_members)
		{
			if(MyMember.m_currentState != null && MyMember.m_currentState.m_isDefeated)
            {
                MyMember.SetPool(m_owner.EnemiesPool);
                MyMember.CalculatePath(m_owner.m_transform.position);
                m_owner.m_activeMembers.Add(MyMember);
                m_owner.IncreaseNumberOfObjectsSpawned();
                ToSpawnCount++;
            }
		}
		
		// Spreads the releases over TimeLeftToSpawn, so 4 members come out 0.5 apart; a count of 0
		// gives an infinite float interval rather than an exception.
		IntervalSummonning = (TimeLeftToSpawn / ToSpawnCount);
		State = SpawnStates.ANIMATING;
	}
	/// <summary>
	/// Stuns each local (IsMine) player who is strictly inside Radius of Origin and not yet in the
	/// owner's hit list, then records that player there, so one call hits a given player only once.
	/// </summary>
	void CheckForDamageZone(Vector3 Origin, float Radius, float StunTime)
	{
		foreach(Player MyPlayer in EventManager.Instance.Players)
		{
			if(!MyPlayer.IsMine)
				continue;

			if((MyPlayer.transform.position - Origin).magnitude < Radius && !m_owner.ExistsAlreadyInList(MyPlayer))
			{
				MyPlayer.Stun(StunTime);
				m_owner.AddToPlayerHit(MyPlayer);
			}
		}
		
	}

	public override void HandleState()
	{
		ElapsedTime += Time.deltaTime;
		// The summoning clock also runs during ANIMATING, so it already exceeds the interval when
		// SPAWNING begins and the first member appears on that same frame.
		ElapsedSummoningTime += Time.deltaTime;

		switch(State)
		{
		case SpawnStates.ANIMATING:

			if(ElapsedTime >= StartSpawningTime)
				State = SpawnStates.SPAWNING;

			break;
		case SpawnStates.SPAWNING:

			if(ToSpawnCount > 0 && ElapsedSummoningTime > IntervalSummonning)
			{
				ElapsedSummoningTime = 0.0f;
				// New members sit at the end of the list, so Count - ToSpawnCount takes them
				// oldest first. With Count 5 and 3 to spawn, indices 2, 3 and 4 go to
				// SummonPositions[2], [1] and [0], so SummonPositions needs at least as many
				// entries as the starting count.
				AIBehavior NewMember = m_owner.m_activeMembers[m_owner.m_activeMembers.Count - ToSpawnCount];
				NewMember.transform.position = m_owner.SummonPositions[ToSpawnCount-1].position;
				NewMember.transform.parent = null;
				NewMember.gameObject.SetActive(true);
                NewMember.m_navAgent.enabled = true;
				ToSpawnCount--;

				m_owner.DecreaseNumberOfObjectsSpawned();

				// With one member left the interval is 5.2 - (2.1 + 2.0 + 2.0) = -0.9, so the last
				// member comes out on the next frame; otherwise the interval is 2.0 divided by the
				// number remaining.
				if(ToSpawnCount == 1)
					IntervalSummonning = AnimationTime - (StartSpawningTime + TimeLeftToSpawn + TimeLeftToSpawn);
				else
					IntervalSummonning = TimeLeftToSpawn / ToSpawnCount;
			}
			else if(ElapsedSummoningTime >= TimeLeftToSpawn)
				State = SpawnStates.ANIMATINGOUT;

			break;
		case SpawnStates.ANIMATINGOUT:
			if(ElapsedTime >= AnimationTime)
			{
				// Radius 5 and stun time 2 are passed as literals; clearing the hit list
				// afterwards lets the next area check start empty.
				CheckForDamageZone(m_owner.DamageSource.position, 5, 2);
				m_owner.ClearPlayerHit();
				m_owner.ChangeStateTo<GPBState_Waiting>();
			}
			break;
		}
	}
}
