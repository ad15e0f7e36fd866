// Jobs 13-15: the Giant Plankton Bot, melee damage and the ranged weapon, then their rules.
using System.Collections.Generic;
using System.Reflection;
using UnityEngine;
using Xunit;

public class CombatTests
{
	// The boss's summoned enemy (no such class in the first commit) and a break barrier that counts its slaps.
	class Minion : AIBehavior { }
	class Barrier : MonoBehaviour { public int m_slaps; void OnSlap() { m_slaps++; } }

	static object Field( object target, string name )
	{
		return target.GetType().GetField( name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic ).GetValue( target );
	}

	static CharacterStats Stats( GameObject go, float health )
	{
		CharacterStats stats = go.AddComponent<CharacterStats>();
		Build.Set( stats, "m_stats", new CharacterStat[] { new CharacterStat { m_type = ECharacterStatType.Health, m_amount = health, m_maxAmount = health } } );
		return stats;
	}

	static float Health( GameObject go )
	{
		return go.GetComponent<CharacterStats>().GetStat( ECharacterStatType.Health ).m_amount;
	}

	static Player MakePlayer( string name, Vector3 position )
	{
		GameObject go = new GameObject( name );
		go.tag = Constants.TagNames.PLAYER;
		go.transform.position = position;
		go.AddComponent<BoxCollider>();
		Stats( go, 100f );
		return go.AddComponent<Player>();
	}

	static bool Stunned( Player player )
	{
		return player.IsInvoking( "EndStun" );
	}

	// A boss at the origin facing +z with these states; shot positions 0-3 at x = 0..3, one summon position, the
	// damage source 5 ahead, an empty spawn team and a pool.
	static GiantPlanktonBotBehaviour MakeBoss( params System.Type[] states )
	{
		GameObject go = new GameObject( "Boss" );
		go.SetActive( false );
		GiantPlanktonBotBehaviour boss = go.AddComponent<GiantPlanktonBotBehaviour>();
		foreach( System.Type state in states )
			go.AddComponent( state );
		boss.ShotPosition = new Transform[4];
		for( int i = 0; i < 4; i++ )
		{
			boss.ShotPosition[i] = new GameObject( "ShotPosition" + i ).transform;
			boss.ShotPosition[i].parent = go.transform;
			boss.ShotPosition[i].localPosition = new Vector3( i, 3f, 1f );
		}
		boss.SummonPositions = new Transform[] { new GameObject( "Summon" ).transform };
		boss.SummonPositions[0].position = new Vector3( 4f, 0f, 2f );
		boss.DamageSource = new GameObject( "DamageSource" ).transform;
		boss.DamageSource.parent = go.transform;
		boss.DamageSource.localPosition = new Vector3( 0f, 0f, 5f );
		boss.m_MySpawnTeam = new GameObject( "Team" ).AddComponent<AITeam>();
		boss.EnemiesPool = new GameObject( "Pool" ).AddComponent<ObjectPool>();
		go.SetActive( true );
		return boss;
	}

	static void StepUntil( System.Func<bool> done, float maxSeconds )
	{
		for( float t = 0f; t < maxSeconds && !done(); t += 0.01f )
			Engine.Step( 0.01f );
		Assert.True( done() );
	}

	[Fact]
	public void BossHandsOverToTheStateWaitingPicksStompsAndDiesWhenItsEyesAreOut()
	{
		Engine.Reset();
		Random.seed = 1;
		GiantPlanktonBotBehaviour boss = MakeBoss( typeof( GPBState_Waiting ), typeof( GPBState_Stomp ), typeof( GPBState_Death ) );
		Player underFoot = MakePlayer( "P1", new Vector3( 0f, 0f, 6f ) );
		List<GameObject> eyes = new List<GameObject>();
		for( int i = 0; i < 2; i++ )
		{
			GameObject eye = new GameObject( "Eye" + i );
			eye.AddComponent<BoxCollider>();
			Stats( eye, 60f );
			eye.AddComponent<GPBEye>().m_owner = boss;
			eyes.Add( eye );
		}

		StepUntil( delegate { return boss.m_currentState is GPBState_Stomp; }, 3f );
		Engine.Run( 1.8f, 0.01f );
		Assert.True( Stunned( underFoot ) );
		StepUntil( delegate { return boss.m_currentState is GPBState_Waiting; }, 3.4f );

		// the player's shots hit the eyes: the boss dies once both are out of health
		foreach( GameObject eye in new GameObject[] { eyes[0], eyes[0], eyes[1], eyes[1] } )
		{
			Assert.False( boss.m_currentState is GPBState_Death );
			GameObject shot = new GameObject( "Shot" );
			shot.AddComponent<Projectile>().m_damage = 40f;
			shot.SendMessage( "OnTriggerEnter", eye.GetComponent<Collider>() );
			Engine.Step( 0.01f );
			Assert.False( shot );
		}
		Assert.Equal( 0f, Health( eyes[1] ) );
		Assert.True( boss.m_currentState is GPBState_Death );
	}

	[Fact]
	public void MeleeHitDamagesAPlayerWithTheAttackStepOnceAndSlapsABarrier()
	{
		Engine.Reset();
		GameObject weaponObject = new GameObject( "Weapon" );
		weaponObject.SetActive( false );
		WeaponMelee weapon = weaponObject.AddComponent<WeaponMelee>();
		Build.Set( weapon, "m_attackStepsList", new MeleeAttackStep[] { new MeleeAttackStep { m_damage = 10f }, new MeleeAttackStep { m_damage = 20f } } );
		weaponObject.SetActive( true );
		GameObject detector = new GameObject( "HitDetector" );
		detector.AddComponent<MeleeHitDetection>().Owner = weapon;
		GameObject target = new GameObject( "Target" );
		target.tag = Constants.TagNames.PLAYER;
		target.AddComponent<BoxCollider>();
		Stats( target, 100f );
		GameObject barrier = new GameObject( "Barrier" );
		barrier.tag = Constants.TagNames.BREAK_BARRIER;
		barrier.AddComponent<BoxCollider>();
		Barrier slaps = barrier.AddComponent<Barrier>();

		weapon.ApplyAttackStepDamageModifier( 0, 5f );
		for( int i = 0; i < 2; i++ )
		{
			detector.SendMessage( "OnTriggerStay", target.GetComponent<Collider>() );
			detector.SendMessage( "OnTriggerStay", barrier.GetComponent<Collider>() );
		}
		Assert.Equal( 85f, Health( target ) );
		Assert.Equal( 2, slaps.m_slaps );
	}

	[Fact]
	public void RangedWeaponEquipsOnceTheMeleeAttackEndsResetsAmmoAndUnequips()
	{
		Engine.Reset();
		Player player = MakePlayer( "P1", Vector3.zero );
		player.m_isAttackingMelee = true;
		GameObject weaponObject = new GameObject( "Ranged" );
		weaponObject.transform.parent = player.transform;
		WeaponRanged weapon = weaponObject.AddComponent<WeaponRanged>();
		weapon.Owner = player.gameObject;
		Build.Set( player, "m_rangedWeaponEquipped", weapon );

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
	}

	[Fact]
	public void WaitingPicksOnlyStatesTheBossHas()
	{
		Engine.Reset();
		Random.seed = 1;
		GiantPlanktonBotBehaviour boss = MakeBoss( typeof( GPBState_Waiting ), typeof( GPBState_StompLeft ), typeof( GPBState_Spawn ) );
		MakePlayer( "InLane", new Vector3( 0f, 0f, 12f ) );
		HashSet<System.Type> seen = new HashSet<System.Type>();
		for( int i = 0; i < 6000; i++ )
		{
			Engine.Step( 0.01f );
			Assert.NotNull( boss.m_currentState );
			seen.Add( boss.m_currentState.GetType() );
		}
		Assert.Equal( new HashSet<System.Type> { typeof( GPBState_Waiting ), typeof( GPBState_StompLeft ), typeof( GPBState_Spawn ) }, seen );
	}

	[Fact]
	public void RightShootingFiresAtItsThreeTimesFromShotPositions1To3AndTheShotsExpire()
	{
		Engine.Reset();
		GameObject bullet = Engine.MakePrefab( new GameObject( "Bullet" ) );
		bullet.AddComponent<GPBShotBehaviour>();
		bullet.AddComponent<GiantPlanktonBotBullet>();
		TweakableParameters settings = new GameObject( "Settings" ).AddComponent<TweakableParameters>();
		settings.BossHyper430Bullet = bullet;
		settings.BossHyper430BulletDamage = 7f;
		settings.BossHyper430BulletTime = 1f;
		GiantPlanktonBotBehaviour boss = MakeBoss( typeof( GPBState_Shooting ) );
		Engine.Step( 0.01f );
		boss.ChangeStateTo<GPBState_Shooting>();
		float start = Time.time;

		List<float> times = new List<float>();
		HashSet<Object> shots = new HashSet<Object>();
		while( Time.time - start < 6.2f )
		{
			Engine.Step( 0.01f );
			foreach( Object found in Object.FindObjectsOfType( typeof( GiantPlanktonBotBullet ) ) )
			{
				GiantPlanktonBotBullet shot = (GiantPlanktonBotBullet)found;
				if( shots.Add( shot ) )
				{
					times.Add( Time.time - start );
					Assert.Equal( boss.ShotPosition[shots.Count].position, shot.transform.position );
					Assert.Equal( 7f, (float)Field( shot, "m_damage" ) );
				}
			}
		}
		Assert.Equal( 3, times.Count );
		float[] expected = { 1.28f, 3.13f, 4.96f };
		for( int i = 0; i < 3; i++ )
			Assert.InRange( times[i], expected[i] - 0.005f, expected[i] + 0.02f );
		Assert.Empty( Object.FindObjectsOfType( typeof( GiantPlanktonBotBullet ) ) );
	}

	[Theory]
	[InlineData( false )]
	[InlineData( true )]
	public void SpawnSummonsDefeatedMembersReturnsToWaitingAndStunsOnlyPlayersInsideTheRadius( bool defeated )
	{
		Engine.Reset();
		Random.seed = 1;
		GiantPlanktonBotBehaviour boss = MakeBoss( typeof( GPBState_Waiting ), typeof( GPBState_Spawn ) );
		GameObject member = new GameObject( "Member" );
		member.AddComponent<CharacterStats>();
		member.AddComponent<NavMeshAgent>().enabled = false;
		Minion minion = member.AddComponent<Minion>();
		minion.m_currentState.m_isDefeated = defeated;
		member.SetActive( !defeated );
		boss.m_MySpawnTeam.m_members.Add( minion );
		Player inside = MakePlayer( "Inside", new Vector3( 0f, 0f, 8f ) );
		Player outside = MakePlayer( "Outside", new Vector3( 0f, 0f, 11f ) );

		StepUntil( delegate { return boss.m_currentState is GPBState_Spawn; }, 30f );
		StepUntil( delegate { return !( boss.m_currentState is GPBState_Spawn ); }, 8f );
		Assert.True( boss.m_currentState is GPBState_Waiting );
		Assert.True( Stunned( inside ) );
		Assert.False( Stunned( outside ) );
		Assert.True( member.activeSelf );
		Assert.Equal( defeated, member.GetComponent<NavMeshAgent>().enabled );
		Assert.Equal( defeated ? boss.SummonPositions[0].position : Vector3.zero, member.transform.position );
	}

	[Fact]
	public void AttackStepsClampAndTheDamageModifierIgnoresABadIndexOrANegativeFactor()
	{
		Engine.Reset();
		GameObject go = new GameObject( "Weapon" );
		go.SetActive( false );
		WeaponMelee weapon = go.AddComponent<WeaponMelee>();
		MeleeAttackStep[] steps = { new MeleeAttackStep { m_damage = 10f }, new MeleeAttackStep { m_damage = 20f } };
		Build.Set( weapon, "m_attackStepsList", steps );
		go.SetActive( true );

		weapon.SetUnblockedAttackSteps( 5 );
		Assert.Equal( 2, (int)Field( weapon, "m_maxAvailableAttackSteps" ) );
		weapon.SetUnblockedAttackSteps( -1 );
		Assert.Equal( 0, (int)Field( weapon, "m_maxAvailableAttackSteps" ) );

		weapon.ApplyAttackStepDamageModifier( -1, 5f );
		weapon.ApplyAttackStepDamageModifier( 2, 5f );
		weapon.ApplyAttackStepDamageModifier( 0, -5f );
		weapon.ApplyAttackStepDamageModifier( 1, 5f );
		Assert.Equal( 10f, steps[0].m_damage );
		Assert.Equal( 25f, steps[1].m_damage );
	}

	[Fact]
	public void CanFireIsFalseWhileCoolingDown()
	{
		Engine.Reset();
		Player player = MakePlayer( "P1", Vector3.zero );
		WeaponRanged weapon = new GameObject( "Ranged" ).AddComponent<WeaponRanged>();
		weapon.Owner = player.gameObject;
		weapon.ResetAmmo();
		weapon.OnEquipped();
		weapon.UpdateCoolDownTime( 2f, false );
		weapon.UpdateCoolDownTime( -5f, true );
		weapon.UpdateCoolDownTime( 1f, true );

		Engine.Run( 1.05f, 0.01f );
		Assert.False( weapon.CanFire() );
		Engine.Run( 0.1f, 0.01f );
		Assert.True( weapon.CanFire() );
	}
}
