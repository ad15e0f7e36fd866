// Jobs 13-15: the Giant Plankton Bot, melee damage and the ranged weapon, then their rules; on the level scene as the
// example builds it.
using System.Collections.Generic;
using System.Reflection;
using UnityEngine;
using Xunit;

/// <summary>
/// Runs the combat scene in 0.01 s engine steps and calls triggers and states by hand, then checks
/// health, current state and private fields.
/// </summary>
public class CombatTests
{
	// Counts the slaps a break barrier gets.
	class Barrier : MonoBehaviour { public int m_slaps; void OnSlap() { m_slaps++; } }

	/// <summary>
	/// Reads an instance field by name, public or not; a misspelt name makes GetField return null,
	/// so the call throws NullReferenceException instead of failing an assertion.
	/// </summary>
	static object Field( object target, string name )
	{
		return target.GetType().GetField( name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic ).GetValue( target );
	}

	/// <summary>
	/// Reads the Health amount from the object's CharacterStats; the players here start at 100.
	/// </summary>
	static float Health( GameObject go )
	{
		return go.GetComponent<CharacterStats>().GetStat( ECharacterStatType.Health ).m_amount;
	}

	/// <summary>
	/// The stun counts as in effect while an EndStun call is still scheduled by Invoke.
	/// </summary>
	static bool Stunned( Player player )
	{
		return player.IsInvoking( "EndStun" );
	}

	// The level's player (at the origin: in the boss's lane and under its stomp) and its boss.
	static GiantPlanktonBotBehaviour BuildBoss()
	{
		Engine.Reset();
		LevelScene.BuildPlayer();
		LevelScene.BuildBoss();
		// BuildPlayer leaves its player in LevelScene.s_player, and a later BuildPlayer replaces
		// that reference.
		return LevelScene.s_boss;
	}

	static void StepUntil( System.Func<bool> done, float maxSeconds )
	{
		// The condition is checked before each 0.01 s step, so a limit of 3 s allows about 300
		// steps; the assert fails the test if the condition never held.
		for( float t = 0f; t < maxSeconds && !done(); t += 0.01f )
			Engine.Step( 0.01f );
		Assert.True( done() );
	}

	[Fact]
	public void BossHandsOverToTheStateWaitingPicksStompsAndDiesWhenItsEyesAreOut()
	{
		GiantPlanktonBotBehaviour boss = BuildBoss();

		StepUntil( delegate { return boss.m_currentState is GPBState_Stomp; }, 3f );
		// After the stomp starts, 1.8 s more must leave the player at the origin stunned.
		Engine.Run( 1.8f, 0.01f );
		Assert.True( Stunned( LevelScene.s_player ) );
		StepUntil( delegate { return boss.m_currentState is GPBState_Waiting; }, 3.4f );

		// the player's shots hit the eyes: the boss dies once both are out of health
		string[] eyes = { "LeftEye", "LeftEye", "RightEye", "RightEye" };
		// Each eye takes two of Shot1 to Shot4, and the boss must still be alive before every
		// shot, so it dies only when the fourth shot empties the right eye.
		for( int i = 0; i < 4; i++ )
		{
			Assert.False( boss.m_currentState is GPBState_Death );
			GameObject shot = GameObject.Find( "Shot" + ( i + 1 ) );
			shot.SendMessage( "OnTriggerEnter", boss.transform.Find( eyes[i] ).GetComponent<Collider>() );
			Engine.Step( 0.01f );
			// The step lets the destruction take effect; a destroyed GameObject converts to false.
			Assert.False( shot );
		}
		Assert.Equal( 0f, Health( boss.transform.Find( "RightEye" ).gameObject ) );
		Assert.True( boss.m_currentState is GPBState_Death );
	}

	[Fact]
	public void AShotSparesItsOwnerAndWhatIsOffItsLayersAndEndsOnAHit()
	{
		BuildBoss();
		Player owner = LevelScene.s_player;
		// owner keeps the first player, which the test treats as Shot1's owner, and the second
		// BuildPlayer makes the other.
		LevelScene.BuildPlayer();
		GameObject other = LevelScene.s_player.gameObject;
		GameObject shot = GameObject.Find( "Shot1" );

		// Neither hit may hurt: one is on the owner and one on a target on the Water layer, so
		// both keep 100.
		shot.SendMessage( "OnTriggerEnter", owner.GetComponent<Collider>() );
		other.layer = LayerMask.NameToLayer( "Water" );
		shot.SendMessage( "OnTriggerEnter", other.GetComponent<Collider>() );
		Assert.Equal( 100f, Health( owner.gameObject ) );
		Assert.Equal( 100f, Health( other ) );

		other.layer = 0;
		// Back on layer 0 the hit lands: 100 falls to 60, and the shot is gone after a step.
		shot.SendMessage( "OnTriggerEnter", other.GetComponent<Collider>() );
		Engine.Step( 0.01f );
		Assert.Equal( 60f, Health( other ) );
		Assert.False( shot );
	}

	[Fact]
	public void MeleeHitDamagesAPlayerWithTheAttackStepOnceAndSlapsABarrier()
	{
		Engine.Reset();
		LevelScene.BuildMelee();
		GameObject detector = GameObject.Find( "MeleeWeapon/MeleeHitDetector" );
		GameObject target = GameObject.Find( "MeleeTarget" );
		GameObject barrier = GameObject.Find( "BreakBarrier" );
		Barrier slaps = barrier.AddComponent<Barrier>();

		// Each collider gets two stays; the target takes only one hit, while the barrier's counter
		// records both slaps.
		for( int i = 0; i < 2; i++ )
		{
			detector.SendMessage( "OnTriggerStay", target.GetComponent<Collider>() );
			detector.SendMessage( "OnTriggerStay", barrier.GetComponent<Collider>() );
		}
		Assert.Equal( 35f, Health( target ) );
		Assert.Equal( 2, slaps.m_slaps );
	}

	[Fact]
	public void RangedWeaponEquipsOnceTheMeleeAttackEndsResetsAmmoAndUnequips()
	{
		Engine.Reset();
		LevelScene.BuildPlayer();
		Player player = LevelScene.s_player;
		WeaponRanged weapon = player.GetComponentInChildren<WeaponRanged>();
		weapon.OnUnequipped();
		player.m_isAttackingMelee = true;

		// While a melee attack runs, the equip waits: a second later, with the clip refilled to
		// 10, the weapon still cannot fire.
		weapon.OnEquipped();
		Engine.Run( 1f, 0.01f );
		weapon.ResetAmmo();
		Assert.Equal( 10, player.m_clipContainer.GetCurrentWeapon().GetCharacteristics().GetClipLeft() );
		Assert.False( weapon.CanFire() );

		player.m_isAttackingMelee = false;
		Engine.Run( 0.5f, 0.01f );
		Assert.True( weapon.CanFire() );

		weapon.OnUnequipped();
		Assert.False( weapon.CanFire() );

		// unequipped while the equip still waits for the attack to end: it stays unequipped
		player.m_isAttackingMelee = true;
		// Unequipping while the equip waits cancels it, so ending the attack afterwards leaves the
		// weapon unequipped.
		weapon.OnEquipped();
		weapon.OnUnequipped();
		player.m_isAttackingMelee = false;
		Engine.Run( 1f, 0.01f );
		Assert.False( weapon.CanFire() );
	}

	[Fact]
	public void WaitingPicksOnlyStatesTheBossHas()
	{
		GiantPlanktonBotBehaviour boss = BuildBoss();
		// the boss loses four of its states before it starts
		boss.gameObject.SetActive( false );
		// Object.Destroy takes effect on the next step, which runs while the boss is inactive.
		foreach( System.Type state in new System.Type[] { typeof( GPBState_Stomp ), typeof( GPBState_Shooting ), typeof( GPBState_LeftShooting ), typeof( GPBState_Death ) } )
			Object.Destroy( boss.GetComponent( state ) );
		Engine.Step( 0.01f );
		boss.gameObject.SetActive( true );

		HashSet<System.Type> seen = new HashSet<System.Type>();
		// 6000 steps are 60 s; some state is always current, and only Waiting, StompLeft and Spawn
		// appear.
		for( int i = 0; i < 6000; i++ )
		{
			Engine.Step( 0.01f );
			Assert.NotNull( boss.m_currentState );
			seen.Add( boss.m_currentState.GetType() );
		}
		Assert.Equal( new HashSet<System.Type> { typeof( GPBState_Waiting ), typeof( GPBState_StompLeft ), typeof( GPBState_Spawn ) }, seen );
	}

	// Waiting picked again and waiting once more picks itself: the pick made then is another state.
	[Fact]
	public void WaitingTwiceInARowIsFollowedByAnotherState()
	{
		GiantPlanktonBotBehaviour boss = BuildBoss();
		Engine.Step( 0.01f );
		GPBState_Waiting waiting = boss.GetComponent<GPBState_Waiting>();
		int twice = 0;
		// Each round resets NextState to this Waiting and ElapsedTime to 2 s; whenever TimeCount
		// then reads 1, the new pick must not be Waiting, and that case must come up at least once
		// in the 200 rounds.
		for( int i = 0; i < 200; i++ )
		{
			Build.Set( waiting, "NextState", waiting );
			Build.Set( waiting, "ElapsedTime", 2f );
			waiting.HandleState();
			if( (int)Field( waiting, "TimeCount" ) == 1 )
			{
				twice++;
				Assert.False( Field( waiting, "NextState" ) is GPBState_Waiting );
			}
		}
		Assert.True( twice > 0 );
	}

	// A shot lasts the bullet time (3 s): the first is gone, the second still there when the third is fired; one that
	// touches the player takes the bullet damage (10).
	[Fact]
	public void RightShootingFiresAtItsThreeTimesFromShotPositions1To3AndTheShotsExpire()
	{
		GiantPlanktonBotBehaviour boss = BuildBoss();
		Engine.Step( 0.01f );
		boss.ChangeStateTo<GPBState_Shooting>();
		float start = Time.time;

		List<float> times = new List<float>();
		List<GameObject> shots = new List<GameObject>();
		while( Time.time - start < 6.1f )
		{
			Engine.Step( 0.01f );
			// Each new bullet is recorded with its time, and the n-th must start at
			// ShotPosition[n], so indexes 1 to 3 are used.
			foreach( Object found in Object.FindObjectsOfType( typeof( GiantPlanktonBotBullet ) ) )
			{
				GameObject shot = ( (GiantPlanktonBotBullet)found ).gameObject;
				if( !shots.Contains( shot ) )
				{
					shots.Add( shot );
					times.Add( Time.time - start );
					Assert.Equal( boss.ShotPosition[shots.Count].position, shot.transform.position );
					// A 3 s life fits this: at 4.96 s the first shot is 3.68 s old and the second
					// only 1.83 s.
					if( shots.Count == 3 )
					{
						Assert.False( shots[0] );
						Assert.True( shots[1] );
					}
				}
			}
		}
		Assert.Equal( 3, times.Count );
		float[] expected = { 1.28f, 3.13f, 4.96f };
		for( int i = 0; i < 3; i++ )
			Assert.InRange( times[i], expected[i] - 0.005f, expected[i] + 0.02f );

		// The last shot's hit takes the player from 100 to 90.
		shots[2].SendMessage( "OnTriggerEnter", LevelScene.s_player.GetComponent<Collider>() );
		Engine.Step( 0.01f );
		Assert.False( shots[2] );
		Assert.Equal( 90f, Health( LevelScene.s_player.gameObject ) );
	}

	[Theory]
	[InlineData( false )]
	[InlineData( true )]
	public void SpawnSummonsDefeatedMembersReturnsToWaitingAndStunsOnlyPlayersInsideTheRadius( bool defeated )
	{
		GiantPlanktonBotBehaviour boss = BuildBoss();
		// Member 0 is either marked defeated and deactivated, or left undefeated and active.
		AIBehavior member = boss.m_MySpawnTeam.m_members[0];
		member.m_currentState.m_isDefeated = defeated;
		member.gameObject.SetActive( !defeated );
		// a second player, 6 units from the damage source
		Player inside = LevelScene.s_player;
		LevelScene.BuildPlayer();
		Player outside = LevelScene.s_player;
		outside.transform.position = new Vector3( 0f, 0f, 4f );
		Engine.Step( 0.01f );
		boss.ChangeStateTo<GPBState_Spawn>();
		float start = Time.time;

		// the spawn's animation lasts 5.2 s, summoning or not
		StepUntil( delegate { return !( boss.m_currentState is GPBState_Spawn ); }, 8f );
		Assert.InRange( Time.time - start, 5.2f, 5.22f );
		Assert.True( boss.m_currentState is GPBState_Waiting );
		Assert.True( Stunned( inside ) );
		Assert.False( Stunned( outside ) );
		// Only a defeated member is summoned, with its nav agent on at SummonPositions[0]; either
		// way it ends up active.
		Assert.True( member.gameObject.activeSelf );
		Assert.Equal( defeated, member.m_navAgent.enabled );
		Assert.Equal( defeated ? boss.SummonPositions[0].position : Vector3.zero, member.transform.position );
	}

	// Each step's detection object is 2, 4, 6 deep and high; the detector is configured for the second step.
	[Fact]
	public void TheAttackAreaDetectorKeepsOneHitDetectionAndStandsAtTheStepAskedFor()
	{
		Engine.Reset();
		LevelScene.BuildMelee();
		WeaponMelee weapon = GameObject.Find( "MeleeWeapon" ).GetComponent<WeaponMelee>();
		GameObject detector = GameObject.Find( "MeleeWeapon/MeleeHitDetector" );
		MeleeAttackStep[] steps = (MeleeAttackStep[])Field( weapon, "m_attackStepsList" );
		for( int i = 0; i < steps.Length; i++ )
		{
			// The steps' detection objects are scaled 2, 4 and 6, and index 1 is set as the last
			// attack.
			steps[i].m_hitDetectionObject = new GameObject( "Step" + i ).transform;
			steps[i].m_hitDetectionObject.localScale = Vector3.one * ( i + 1 ) * 2f;
		}
		Build.Set( weapon, "m_hitDetector", detector );
		Build.Set( weapon, "m_hitDetectorCollider", detector.GetComponent<SphereCollider>() );
		Build.Set( weapon, "m_lastAttackIndex", 1 );

		// Configuring twice must still leave a single MeleeHitDetection.
		weapon.SendMessage( "ConfigureAttackAreaDetector" );
		weapon.SendMessage( "ConfigureAttackAreaDetector" );
		Assert.Single( detector.GetComponents<MeleeHitDetection>() );
		weapon.gameObject.SendMessage( "RepositionAttackAreaDetector", 0 );
		Assert.Equal( new Vector3( 0f, 1f, 1f ), detector.transform.position );
	}

	[Fact]
	public void ChaseLoopsItsWalkingSound()
	{
		GiantPlanktonBotBehaviour boss = BuildBoss();
		GPBState_Chase chase = boss.gameObject.AddComponent<GPBState_Chase>();
		boss.ChangeStateTo<GPBState_Chase>();
		Assert.True( ( (AudioObject)Field( chase, "m_walkingSound" ) ).audio.loop );
	}

	[Fact]
	public void ACollectibleWithNoParticlesGetsCloseEnough()
	{
		Engine.Reset();
		// There is no assertion: the test passes if OnCloseEnough on a bare Collectible raises no
		// exception.
		new GameObject( "Coin" ).AddComponent<Collectible>().SendMessage( "OnCloseEnough" );
	}

	[Fact]
	public void AttackStepsClampAndTheDamageModifierIgnoresABadIndexOrANegativeFactor()
	{
		Engine.Reset();
		LevelScene.BuildMelee();
		WeaponMelee weapon = GameObject.Find( "MeleeWeapon" ).GetComponent<WeaponMelee>();
		MeleeAttackStep[] steps = (MeleeAttackStep[])Field( weapon, "m_attackStepsList" );

		weapon.SetUnblockedAttackSteps( 5 );
		Assert.Equal( 3, (int)Field( weapon, "m_maxAvailableAttackSteps" ) );
		weapon.SetUnblockedAttackSteps( -1 );
		Assert.Equal( 0, (int)Field( weapon, "m_maxAvailableAttackSteps" ) );

		// Indexes -1 and 3 and the factor -5 change nothing, so only step 1 moves, to 25.
		weapon.ApplyAttackStepDamageModifier( -1, 5f );
		weapon.ApplyAttackStepDamageModifier( 3, 5f );
		weapon.ApplyAttackStepDamageModifier( 0, -5f );
		weapon.ApplyAttackStepDamageModifier( 1, 5f );
		Assert.Equal( 15f, steps[0].m_damage );
		Assert.Equal( 25f, steps[1].m_damage );
		Assert.Equal( 30f, steps[2].m_damage );
	}

	[Fact]
	public void CanFireIsFalseWhileCoolingDown()
	{
		Engine.Reset();
		LevelScene.BuildPlayer();
		WeaponRanged weapon = LevelScene.s_player.GetComponentInChildren<WeaponRanged>();
		// After these calls the weapon must still be unable to fire at 1.05 s and be ready by 1.15
		// s.
		weapon.UpdateCoolDownTime( 2f, false );
		weapon.UpdateCoolDownTime( -5f, true );
		weapon.UpdateCoolDownTime( 1f, true );

		Engine.Run( 1.05f, 0.01f );
		Assert.False( weapon.CanFire() );
		Engine.Run( 0.1f, 0.01f );
		Assert.True( weapon.CanFire() );
	}
}
