// Builds an in-game scene in code, as its prefabs hold it: the HUD and achievement banner, the Giant Plankton Bot with
// its states, the weapons and their targets, the effect pool and the effect objects, a player.
using System.Collections.Generic;
using UnityEngine;

public static class LevelScene
{
	// The player: health and energy stats, a collider, and a ranged weapon equipped.
	public static Player s_player;

	public static void Create()
	{
		BuildPlayer();
		BuildHud();
		BuildBoss();
		BuildMelee();
		BuildEffects();
		Program.SceneStatus = Status;
	}

	static IEnumerable<string> Status()
	{
		foreach( string line in HudStatus() ) yield return line;
		foreach( string line in CombatStatus() ) yield return line;
		foreach( string line in EffectsStatus() ) yield return line;
	}

	public static void BuildPlayer()
	{
		GameObject player = Build.Child( null, "Player" );
		player.SetActive( false );
		player.tag = Constants.TagNames.PLAYER;
		player.AddComponent<BoxCollider>();
		CharacterStats stats = player.AddComponent<CharacterStats>();
		Build.Set( stats, "m_stats", new CharacterStat[] {
			new CharacterStat { m_type = ECharacterStatType.Health, m_amount = 100f, m_maxAmount = 100f },
			new CharacterStat { m_type = ECharacterStatType.Energy, m_amount = 0f, m_maxAmount = 100f } } );
		s_player = player.AddComponent<Player>();
		WeaponRanged weapon = Build.Child( player, "RangedWeapon" ).AddComponent<WeaponRanged>();
		weapon.Owner = player;
		Build.Set( s_player, "m_rangedWeaponEquipped", weapon );
		player.SetActive( true );
		weapon.ResetAmmo();
		weapon.OnEquipped();
	}

	// ---- HUD and achievement banner ----
	// The managers the HUD reads, the HUD as HUDManager's fields name it for both player slots (player 1 joined with
	// Jupiter), the achievement banner, and "Events" (what the level's absent game code raises: see LevelEvents below).
	public static void BuildHud()
	{
		Build.Child( null, "GalateaSceneManager", typeof( GalateaSceneManager ) );
		Build.Child( null, "GameApp", typeof( GameApp ) );
		Build.Child( null, "ScoreManager", typeof( ScoreManager ) );
		Build.Child( null, "PlayerProperties", typeof( PlayerProperties ) ).GetComponent<PlayerProperties>().Heroes = new PlayerProperties.HeroProperties[] {
			new PlayerProperties.HeroProperties { m_characterInitialsKey = "Jupiter_Initials" },
			new PlayerProperties.HeroProperties { m_characterInitialsKey = "Galatea_Initials" } };

		GameObject hudObj = Build.Child( null, "HUD" );
		hudObj.SetActive( false );
		HUDManager hud = hudObj.AddComponent<HUDManager>();
		hud.m_burgerAnim = Clip( "UI_BurgerAnim", 0.5f );
		hud.m_coinsAnim = Clip( "UI_CoinsAnim", 0.5f );
		hud.m_lowLifeAnim = Clip( "UI_HealthBar_LowAnim", 1f );
		hud.m_superPowerAnim = Clip( "UI_SuperpowerAnim", 1f );
		hud.m_criticalAnim = Clip( "UI_CriticalMessageAnim", 1f );
		AnimationClip[] clips = { hud.m_burgerAnim, hud.m_lowLifeAnim, hud.m_superPowerAnim, hud.m_criticalAnim,
			Clip( "Jupiter_Anim", 1f ), Clip( "GalateaHero_Anim", 1f ), Clip( "GalateaHuman_Anim", 1f ), Clip( "UI_HealthBar_HighAnim", 1f ),
			Clip( "UI_HealthBar_MediumAnim", 1f ), Clip( "UI_HealthBar_Death", 1f ), Clip( "UI_HealthFlashAnim", 1f ) };

		GameObject[] joinMsg = new GameObject[ 2 ], selectObj = new GameObject[ 2 ], hudObjs = new GameObject[ 2 ], ammoRoot = new GameObject[ 2 ], consumable = new GameObject[ 2 ];
		UISprite[] selectSprite = new UISprite[ 2 ], character = new UISprite[ 2 ], energy = new UISprite[ 2 ], superpower = new UISprite[ 2 ], consumableTimer = new UISprite[ 2 ];
		UISlider[] health = new UISlider[ 2 ];
		UILabel[] coins = new UILabel[ 2 ], ammo = new UILabel[ 2 ];
		for( int slot = 0; slot < 2; slot++ )
		{
			string player = "Player" + ( slot + 1 );
			joinMsg[ slot ] = Build.Label( hudObj, player + "_JoinMsg", "Press START to join" ).gameObject;
			joinMsg[ slot ].SetActive( slot > 0 );
			selectSprite[ slot ] = Build.Sprite( hudObj, player + "_Select", "" );
			selectObj[ slot ] = selectSprite[ slot ].gameObject;
			selectObj[ slot ].SetActive( false );
			hudObjs[ slot ] = Build.Child( hudObj, player + "_HUD", typeof( Animation ) );
			foreach( AnimationClip clip in clips )
			{
				hudObjs[ slot ].animation.AddClip( clip, clip.name );
			}
			character[ slot ] = Build.Sprite( hudObjs[ slot ], "Character", "" );
			health[ slot ] = Build.Child( hudObjs[ slot ], "HealthBar", typeof( UISlider ) ).GetComponent<UISlider>();
			energy[ slot ] = Build.Sprite( hudObjs[ slot ], "EnergyBar", "EnergyBar" );
			energy[ slot ].fillAmount = 0f;
			coins[ slot ] = Build.Label( hudObjs[ slot ], "Coins", "x0" );
			superpower[ slot ] = Build.Sprite( hudObjs[ slot ], "Superpower", "Superpower" );
			superpower[ slot ].gameObject.SetActive( false );
			consumable[ slot ] = Build.Child( hudObjs[ slot ], "ConsumableWeapon" );
			consumableTimer[ slot ] = Build.Sprite( consumable[ slot ], "Timer", "ConsumableTimer" );
			consumable[ slot ].SetActive( false );
			ammoRoot[ slot ] = Build.Child( Build.Child( hudObjs[ slot ], "Info" ), "Frame_Info" );
			ammo[ slot ] = Build.Label( ammoRoot[ slot ], "Ammo", "" );
			GameObject weaponInfo = Build.Child( ammoRoot[ slot ], "Ammo_Weapon_Info" );
			foreach( string weaponIcon in new string[] { "Jupiter_Ammo", "GalateaHero_Ammo", "GalateaHuman_Ammo" } )
			{
				Build.Sprite( weaponInfo, weaponIcon, weaponIcon ).gameObject.SetActive( false );
			}
			hudObjs[ slot ].SetActive( false );
		}
		Build.Set( hud, "m_playersJoinMsg", joinMsg );
		Build.Set( hud, "m_playersSelectObj", selectObj );
		Build.Set( hud, "m_playersSelectCharacterSprite", selectSprite );
		Build.Set( hud, "m_playersHUDObj", hudObjs );
		Build.Set( hud, "m_playersCharacterSprite", character );
		Build.Set( hud, "m_playersHealthBar", health );
		Build.Set( hud, "m_playersEnergyBar", energy );
		Build.Set( hud, "m_playersCoins", coins );
		Build.Set( hud, "m_playersAmmo", ammo );
		Build.Set( hud, "m_playersAmmoRootObj", ammoRoot );
		Build.Set( hud, "m_playersSuperpower", superpower );
		Build.Set( hud, "m_playersConsumableWeapon", consumable );
		Build.Set( hud, "m_playersConsumableWeaponTimer", consumableTimer );

		GameObject puzzleTimer = Build.Label( hudObj, "PuzzleTimer", "00:00" ).gameObject;
		puzzleTimer.SetActive( false );
		Build.Set( hud, "m_puzzleTimerObject", puzzleTimer );
		GameObject tutorial = Build.Child( hudObj, "Tutorial" );
		Build.Set( hud, "m_tutorialContainer", tutorial );
		Build.Set( hud, "m_tutorialLabel", Build.Label( tutorial, "TutorialLabel", "" ) );
		GameObject boss = Build.Child( hudObj, "BossHealth" );
		Build.Set( hud, "m_bossHealthBar", Build.Sprite( boss, "Bar", "BossHealthBar" ) );
		Build.Set( hud, "m_bossHealthGO", boss );
		boss.SetActive( false );
		hud.LevelCompleteMessage = Build.Label( hudObj, "LevelCompleteMessage", "Level complete!" ).gameObject;
		hud.LevelCompleteMessage.SetActive( false );
		GameObject achievement = Build.Child( hudObj, "AchievementMessage" );
		Build.Label( achievement, "Text", "Achievement unlocked!" );
		achievement.SetActive( false );
		Build.Set( hud, "m_achievementRootObj", achievement );
		Build.Set( hud, "m_achievementTime", 3f );

		// The pause menu's config (a private class of HUDManager); its counters also show on the bottom screen.
		object pauseMenu = System.Activator.CreateInstance( typeof( HUDManager ).GetNestedType( "PauseMenu", System.Reflection.BindingFlags.NonPublic ) );
		GameObject pauseRoot = Build.Child( hudObj, "PauseMenu" );
		pauseRoot.SetActive( false );
		GameObject bottomScreen = Build.Child( hudObj, "PauseMenuBottomScreen" );
		Build.Set( pauseMenu, "m_pauseMenuRootObj", pauseRoot );
		Build.Set( pauseMenu, "m_pauseMenuRootBottomScreenObj", bottomScreen );
		Build.Set( pauseMenu, "m_currentPagesLbl", Build.Label( bottomScreen, "Pages", "0/12" ) );
		Build.Set( pauseMenu, "m_currentMemorabiliaLbl", Build.Label( bottomScreen, "Memorabilia", "0/12" ) );
		Build.Set( hud, "m_pauseMenuConfig", pauseMenu );

		// The optimized HUD: a quad mesh each, the atlas material in HardcodedHudData, an animation each.
		HardcodedHudData hudData = ScriptableObject.CreateInstance<HardcodedHudData>();
		hudData.mat = new Material();
		hudData.mat.name = "HudAtlas";
		hudData.tris = new int[] { 0, 1, 2, 2, 1, 3 };
		foreach( string optimized in new string[] { "OptimizedLowerHud", "OptimizedUpperHud" } )
		{
			GameObject meshObj = Build.Child( hudObj, optimized, typeof( MeshFilter ), typeof( MeshRenderer ), typeof( Animation ) );
			Mesh mesh = new Mesh();
			mesh.name = optimized;
			mesh.vertices = new Vector3[] { new Vector3( 0f, 0f, 0f ), new Vector3( 1f, 0f, 0f ), new Vector3( 0f, 1f, 0f ), new Vector3( 1f, 1f, 0f ) };
			mesh.uv = new Vector2[] { new Vector2( 0f, 0f ), new Vector2( 1f, 0f ), new Vector2( 0f, 1f ), new Vector2( 1f, 1f ) };
			mesh.colors32 = new Color32[] { new Color32( 255, 255, 255, 255 ), new Color32( 255, 255, 255, 255 ), new Color32( 255, 255, 255, 255 ), new Color32( 255, 255, 255, 255 ) };
			meshObj.GetComponent<MeshFilter>().sharedMesh = mesh;
			meshObj.animation.clip = Clip( optimized + "Anim", 1f );
			if( optimized == "OptimizedLowerHud" )
			{
				meshObj.AddComponent<HardcodedHud>().data = hudData;
			}
			else
			{
				meshObj.AddComponent<HardcodedUpperHud>().data = hudData;
			}
		}
		hudObj.SetActive( true );

		GameObject bannerObj = Build.Child( null, "AchievementBanner" );
		bannerObj.SetActive( false );
		AccomplishmentBannerManager banner = bannerObj.AddComponent<AccomplishmentBannerManager>();
		banner.m_icon = Build.Sprite( bannerObj, "Icon", "" );
		banner.m_text = Build.Label( bannerObj, "Label", "" );
		banner.m_animation = bannerObj.AddComponent<Animation>();
		banner.m_animation.clip = Clip( "AchievementBannerAnim", 2.5f );
		bannerObj.SetActive( true );

		Build.Child( null, "Events", typeof( LevelEvents ) );

		// The level starts: player 1's HUD comes up for Jupiter and the ranged weapon; a puzzle timer runs.
		hud.EnablePlayerHUD( true, 0 );
		hud.ShowPlayerIcon( EPlayerType.Jupiter, EPlayerMode.Human, 0 );
		hud.SwitchRangeWeaponIcon( EPlayerType.Jupiter, EPlayerMode.Human, 0 );
		hud.UpdateCurrentWeaponAmmoAmount( s_player, 0 );
		hud.ShowPuzzleTimer( true );

		AnimationClip Clip( string name, float length )
		{
			AnimationClip clip = new AnimationClip();
			clip.name = name;
			clip.length = length;
			return clip;
		}
	}

	// The players' HUD animations playing, the optimized HUD meshes' state and the banner's.
	static IEnumerable<string> HudStatus()
	{
		string[] states = { "Jupiter_Anim", "GalateaHero_Anim", "GalateaHuman_Anim", "UI_HealthBar_HighAnim", "UI_HealthBar_MediumAnim",
			"UI_HealthBar_LowAnim", "UI_HealthBar_Death", "UI_HealthFlashAnim", "UI_CriticalMessageAnim", "UI_BurgerAnim", "UI_SuperpowerAnim" };
		foreach( string player in new string[] { "Player1_HUD", "Player2_HUD" } )
		{
			GameObject playerHud = GameObject.Find( "HUD/" + player );
			if( playerHud != null )
			{
				string playing = "";
				foreach( string state in states )
				{
					playing += playerHud.animation.IsPlaying( state ) ? " " + state : "";
				}
				yield return player + " animation:" + ( playing == "" ? " none" : playing );
			}
		}
		HardcodedHud lower = (HardcodedHud)Object.FindObjectOfType( typeof( HardcodedHud ) );
		HardcodedUpperHud upper = (HardcodedUpperHud)Object.FindObjectOfType( typeof( HardcodedUpperHud ) );
		if( lower != null && upper != null )
		{
			yield return "hud meshes: lower " + ( lower.renderer.enabled ? "shown" : "hidden" ) + ", special power " + lower._specialPower
				+ ", burger scale " + lower._burgerScale + ", hero scale " + lower._heroScale + "; upper " + ( upper.renderer.enabled ? "shown" : "hidden" )
				+ ", health " + upper._healthbarvalue + ", alpha " + upper._healthbaralpha + ", energy " + upper._energybarvalue;
		}
		AccomplishmentBannerManager banner = (AccomplishmentBannerManager)Object.FindObjectOfType( typeof( AccomplishmentBannerManager ) );
		if( banner != null )
		{
			yield return "banner: " + ( banner.m_animation.isPlaying ? "showing " + banner.m_text.text : "hidden" );
		}
	}

	// ---- Giant Plankton Bot, melee and ranged weapons ----
	// The enemy the boss summons (its class is not in the first commit): an AIBehavior with nothing of its own.
	public class SummonedEnemy : AIBehavior
	{
	}

	public static GiantPlanktonBotBehaviour s_boss;
	static List<CharacterStats> s_eyes = new List<CharacterStats>();

	// The boss (12 units behind the player, facing it: the player is in its lane and under its stomp) with its
	// states, shot and summon positions, damage source, two eyes and a spawn team with a defeated member (its nav
	// agent off); the player's shots ("Shot1".."Shot4", hitting the default layer: its weapon's Fire is a shell, a
	// contact with an eye is the hit).
	public static void BuildBoss()
	{
		// the same session each time it is run
		Random.seed = 4;

		GameObject bullet = Engine.MakePrefab( Build.Child( null, "Hyper430Bullet" ) );
		bullet.AddComponent<BoxCollider>();
		bullet.AddComponent<GPBShotBehaviour>();
		bullet.AddComponent<GiantPlanktonBotBullet>();
		GameObject tuning = Build.Child( null, "TweakableParameters" );
		tuning.SetActive( false );
		TweakableParameters settings = tuning.AddComponent<TweakableParameters>();
		settings.BossHyper430Bullet = bullet;
		settings.BossHyper430BulletDamage = 10f;
		settings.BossHyper430BulletTime = 3f;
		settings.BossHyper430BulletSpeed = 4f;
		settings.BossHyper430HitCooldown = 1f;
		tuning.SetActive( true );

		GameObject team = Build.Child( null, "BossTeam" );
		AITeam aiTeam = team.AddComponent<AITeam>();
		AIBehavior minion = (AIBehavior)Build.Child( team, "Minion", typeof( CharacterStats ), typeof( NavMeshAgent ), typeof( SummonedEnemy ) ).GetComponent( typeof( SummonedEnemy ) );
		minion.m_currentState.m_isDefeated = true;
		minion.m_navAgent.enabled = false;
		minion.gameObject.SetActive( false );
		aiTeam.m_members.Add( minion );

		GameObject boss = Build.Child( null, "GiantPlanktonBot" );
		boss.SetActive( false );
		boss.transform.position = new Vector3( 0f, 0f, -12f );
		s_boss = boss.AddComponent<GiantPlanktonBotBehaviour>();
		boss.AddComponent<GPBState_Waiting>();
		boss.AddComponent<GPBState_Stomp>();
		boss.AddComponent<GPBState_StompLeft>();
		boss.AddComponent<GPBState_Shooting>();
		boss.AddComponent<GPBState_LeftShooting>();
		boss.AddComponent<GPBState_Spawn>();
		boss.AddComponent<GPBState_Death>();
		s_boss.ShotPosition = new Transform[4];
		for( int i = 0; i < 4; i++ )
		{
			s_boss.ShotPosition[i] = Build.Child( boss, "ShotPosition" + i ).transform;
			s_boss.ShotPosition[i].localPosition = new Vector3( i * 2f - 3f, 4f, 2f );
		}
		s_boss.SummonPositions = new Transform[] { Build.Child( boss, "SummonPosition0" ).transform };
		s_boss.SummonPositions[0].localPosition = new Vector3( 4f, 0f, 6f );
		s_boss.DamageSource = Build.Child( boss, "DamageSource" ).transform;
		s_boss.DamageSource.localPosition = new Vector3( 0f, 0f, 10f );
		s_boss.m_MySpawnTeam = aiTeam;
		s_boss.EnemiesPool = Build.Child( null, "EnemiesPool", typeof( ObjectPool ) ).GetComponent<ObjectPool>();
		foreach( string eyeName in new string[] { "LeftEye", "RightEye" } )
		{
			GameObject eye = Build.Child( boss, eyeName, typeof( BoxCollider ) );
			CharacterStats eyeStats = eye.AddComponent<CharacterStats>();
			Build.Set( eyeStats, "m_stats", new CharacterStat[] {
				new CharacterStat { m_type = ECharacterStatType.Health, m_amount = 60f, m_maxAmount = 60f } } );
			eye.AddComponent<GPBEye>().m_owner = s_boss;
			s_eyes.Add( eyeStats );
		}
		boss.SetActive( true );

		for( int i = 1; i <= 4; i++ )
		{
			Projectile shot = Build.Child( null, "Shot" + i, typeof( BoxCollider ) ).AddComponent<Projectile>();
			shot.m_damage = 40f;
			shot.m_collisionLayerMask = 1 << 0;
			shot.m_owner = s_player.gameObject;
		}
	}

	// An enemy's melee weapon with its hit detector, a player-tagged target and a break barrier.
	public static void BuildMelee()
	{
		// the first attack step strengthened, as a power-up does
		GameObject meleeObject = Build.Child( null, "MeleeWeapon" );
		meleeObject.SetActive( false );
		WeaponMelee melee = meleeObject.AddComponent<WeaponMelee>();
		Build.Set( melee, "m_attackStepsList", new MeleeAttackStep[] {
			new MeleeAttackStep { m_damage = 10f }, new MeleeAttackStep { m_damage = 20f }, new MeleeAttackStep { m_damage = 30f } } );
		meleeObject.SetActive( true );
		melee.ApplyAttackStepDamageModifier( 0, 5f );
		Build.Child( meleeObject, "MeleeHitDetector", typeof( SphereCollider ) ).AddComponent<MeleeHitDetection>().Owner = melee;

		GameObject target = Build.Child( null, "MeleeTarget" );
		target.SetActive( false );
		target.tag = Constants.TagNames.PLAYER;
		target.AddComponent<BoxCollider>();
		Build.Set( target.AddComponent<CharacterStats>(), "m_stats", new CharacterStat[] {
			new CharacterStat { m_type = ECharacterStatType.Health, m_amount = 50f, m_maxAmount = 50f } } );
		target.SetActive( true );

		GameObject barrier = Build.Child( null, "BreakBarrier", typeof( BoxCollider ) );
		barrier.tag = Constants.TagNames.BREAK_BARRIER;
	}

	// The boss's state and its eyes' health, the boss's bullets alive and where, the health of every player-tagged object
	// (and whether it is stunned), the ranged weapon's ammo and CanFire, where the spawn team's members are.
	static IEnumerable<string> CombatStatus()
	{
		if( s_boss == null )
		{
			yield break;
		}
		string line = "boss " + ( s_boss.m_currentState != null ? s_boss.m_currentState.GetType().Name : "-" )
			+ " at " + Time.time.ToString( "0.00", System.Globalization.CultureInfo.InvariantCulture ) + "s, eyes";
		foreach( CharacterStats eye in s_eyes )
		{
			line += " " + eye.name + " " + eye.GetStat( ECharacterStatType.Health ).m_amount;
		}
		yield return line;

		int bullets = 0;
		string positions = "";
		foreach( GameObject go in Engine.Objects )
		{
			if( go && go.GetComponent<GiantPlanktonBotBullet>() != null )
			{
				bullets++;
				positions += " " + go.transform.position;
			}
		}
		yield return "boss bullets alive " + bullets + ( bullets > 0 ? " at" + positions : "" );

		foreach( GameObject go in Engine.Objects )
		{
			CharacterStats stats = go ? go.GetComponent<CharacterStats>() : null;
			if( stats != null && go.activeInHierarchy && go.CompareTag( Constants.TagNames.PLAYER ) )
			{
				CharacterStat health = stats.GetStat( ECharacterStatType.Health );
				Player player = go.GetComponent<Player>();
				yield return "health " + go.name + " " + health.m_amount + "/" + health.m_maxAmount
					+ ( player != null && player.IsInvoking( "EndStun" ) ? ", stunned" : "" );
			}
		}

		WeaponRanged ranged = s_player.GetComponentInChildren<WeaponRanged>();
		yield return "ranged weapon ammo " + ranged.GetCharacteristics().GetClipLeft() + ", CanFire " + ranged.CanFire();

		foreach( AIBehavior member in s_boss.m_MySpawnTeam.m_members )
		{
			yield return "spawn team " + member.name + ( member.gameObject.activeSelf ? " summoned at " + member.transform.position : " not summoned" );
		}
	}

	// ---- Effects ----
	// Under "Effects": the effect pools (sparks, and splashes from a 2x2 sprite sheet), a pickup's sprite-sheet
	// animations, scrolling water, a destructible platform with a character on it casting a blob shadow, an enemy
	// with a damage glow, and the float-away bubble.
	public static void BuildEffects()
	{
		GameObject effects = Build.Child( null, "Effects" );
		effects.SetActive( false );
		System.Func<string, Material> material = delegate( string name ) { Material m = new Material(); m.name = name; return m; };
		System.Func<GameObject, string, GameObject> model = delegate( GameObject parent, string name )
		{
			GameObject go = Build.Child( parent, name, typeof( MeshFilter ), typeof( MeshRenderer ) );
			go.renderer.sharedMaterial = material( name );
			return go;
		};

		// Pools: 2 sparks (a particle system) and 2 splashes (a sheet at 4 frames a second, run once).
		GameObject sparks = Engine.MakePrefab( Build.Child( null, "Sparks" ) );
		sparks.AddComponent<ParticleSystem>().maxParticles = 100;
		sparks.AddComponent<FXObject>();
		GameObject splash = Engine.MakePrefab( Build.Child( null, "Splash" ) );
		splash.AddComponent<FXObject>();
		AnimateSpriteSheet sheet = model( splash, "SplashSheet" ).AddComponent<AnimateSpriteSheet>();
		Build.Set( sheet, "m_columns", 2 );
		Build.Set( sheet, "m_rows", 2 );
		Build.Set( sheet, "m_framesPerSecond", 4f );
		Build.Set( sheet, "m_runOnce", true );
		EffectPoolConfig config = Build.Child( effects, "EffectPoolConfig" ).AddComponent<EffectPoolConfig>();
		config.m_effectPools.Add( new EffectPool { PoolName = "SparksPool", Type = EFXType.PARTICLE, Prefab = sparks, PoolSize = 2 } );
		config.m_effectPools.Add( new EffectPool { PoolName = "SplashPool", Type = EFXType.SPRITESHEET, Prefab = splash, PoolSize = 2 } );
		Build.Child( effects, "FXManager", typeof( FXManager ) );

		// The pickup's two looping animations over the 4 cells of a 2x2 sheet.
		GameObject pickup = Build.Child( effects, "Pickup", typeof( SpritesheetHandler ) );
		SpritesheetAnimation spin = null;
		foreach( string name in new string[] { "PickupSpin", "PickupShine" } )
		{
			SpritesheetAnimation animation = model( pickup, name ).AddComponent<SpritesheetAnimation>();
			Build.Set( animation, "m_animationFrames", SheetCells() );
			Build.Set( animation, "m_doesLoop", true );
			if( spin == null )
			{
				spin = animation;
			}
		}

		// Water whose texture scrolls.
		TextureShifter water = model( effects, "Water" ).AddComponent<TextureShifter>();
		Build.Set( water, "m_xSpeed", 0.1f );
		Build.Set( water, "m_ySpeed", 0.05f );

		// A destructible platform (its top at y 0) and a character standing on it, whose blob shadow looks 1 unit
		// down. The decal, made at the character's feet, is a flat 1x1 quad: BlobShadow scales it by its renderer's
		// width, and puts it at the floor + (its top - the character's height) + 0.1, which stays put (0.1 over the
		// floor) when the character stands 0.1 over it; without a mesh, or from another height, it creeps.
		GameObject platform = Build.Child( effects, "Platform", typeof( DestructiblePlatform ) );
		BoxCollider top = platform.AddComponent<BoxCollider>();
		top.size = new Vector3( 4f, 1f, 4f );
		top.center = new Vector3( 0f, -0.5f, 0f );
		GameObject character = Build.Child( platform, "ShadowCharacter", typeof( BipedLocomotion ) );
		GameObject decal = model( character, "ShadowDecal" );
		character.transform.position = new Vector3( 1f, 0.1f, 1f );
		Mesh quad = new Mesh();
		quad.vertices = new Vector3[] { new Vector3( -0.5f, 0f, -0.5f ), new Vector3( 0.5f, 0f, -0.5f ), new Vector3( -0.5f, 0f, 0.5f ), new Vector3( 0.5f, 0f, 0.5f ) };
		decal.GetComponent<MeshFilter>().sharedMesh = quad;
		BlobShadow shadow = character.AddComponent<BlobShadow>();
		shadow.m_decal = decal;
		Build.Set( shadow, "m_shadowMaterial", material( "BlobShadow" ) );
		Build.Set( shadow, "m_maxDistance", 1f );
		Build.Set( shadow, "m_objectsProjectedMask", (LayerMask)1 );
		// its last move ended on the platform
		character.GetComponent<CharacterController>().isGrounded = true;

		// An enemy with a damage glow, and the float-away bubble (2 s to float) with its enemy models.
		GameObject enemy = model( effects, "Enemy" );
		Build.Set( enemy.AddComponent<DamageGlow>(), "m_material", material( "GlowWhite" ) );
		GameObject floatAway = Build.Child( effects, "FloatAway" );
		floatAway.SetActive( false );
		FloatAwayFX floatFX = floatAway.AddComponent<FloatAwayFX>();
		GameObject bubble = model( floatAway, "Bubble" );
		Build.Set( floatFX, "m_animTime", 2f );
		Build.Set( floatFX, "m_bubbleModel", bubble );
		Build.Set( floatFX, "m_enemyModel", model( bubble, "BubbleEnemy" ) );
		Build.Set( floatFX, "m_skinnedEnemyModel", Build.Child( bubble, "BubbleSkinnedEnemy", typeof( SkinnedMeshRenderer ) ) );

		effects.SetActive( true );

		// What the level's scripts do at its start; no code of the game calls these, and no typed message can reach
		// them (they take a component, or raise an event): the pickup shows its spin, the shadows option turns
		// shadows on, a defeated enemy floats away (PlayFX takes its renderer), and the platform, with the character
		// on it, falls 3 units in 1 s (Destructible's stages are shells: a tween stands for the fall).
		pickup.GetComponent<SpritesheetHandler>().ChangeSpriteAnimation( spin );
		WorldEvents.Raise( WorldEvents.OnToggleShadows );
		floatFX.PlayFX( enemy.GetComponent<MeshRenderer>(), enemy.GetComponent<MeshFilter>(), 3f );
		iTween.MoveBy( platform, new Vector3( 0f, -3f, 0f ), 1f );
	}

	// The 4 cells of a 2x2 sheet, 0.25 s each: (0, .5) (.5, .5) (0, 0) (.5, 0) (the inspector's list of
	// SpritesheetAnimation's private AnimationCell).
	static System.Collections.IList SheetCells()
	{
		System.Type cellType = typeof( SpritesheetAnimation ).GetNestedType( "AnimationCell", System.Reflection.BindingFlags.NonPublic );
		System.Collections.IList cells = (System.Collections.IList)System.Activator.CreateInstance( typeof( List<> ).MakeGenericType( cellType ) );
		for( int i = 0; i < 4; ++i )
		{
			object cell = System.Activator.CreateInstance( cellType );
			cellType.GetField( "XCoord" ).SetValue( cell, ( i % 2 ) * 0.5f );
			cellType.GetField( "YCoord" ).SetValue( cell, 0.5f - ( i / 2 ) * 0.5f );
			cellType.GetField( "FrameTotalTime" ).SetValue( cell, 0.25f );
			cells.Add( cell );
		}
		return cells;
	}

	// Each pool's effects, the sprite sheets' texture offsets, the shadow decal, the materials, the platform's place.
	static IEnumerable<string> EffectsStatus()
	{
		GameObject effects = GameObject.Find( "Effects" );
		if( effects == null )
		{
			yield break;
		}
		foreach( Transform pool in effects.transform.Find( "FXManager" ) )
		{
			string line = "pool " + pool.name + ":";
			foreach( Transform effect in pool )
			{
				FXObject fx = effect.GetComponent<FXObject>();
				line += " " + effect.name + ( fx.Free ? " free" : " busy" );
				ParticleSystem particles = effect.GetComponent<ParticleSystem>();
				if( particles != null )
				{
					line += " emission " + ( particles.enableEmission ? "on" : "off" ) + " " + fx.Timer + "s";
				}
				foreach( AnimateSpriteSheet sheet in effect.GetComponentsInChildren<AnimateSpriteSheet>() )
				{
					line += " sheet " + sheet.renderer.sharedMaterial.mainTextureOffset + ( sheet.renderer.enabled ? " shown" : " hidden" );
				}
			}
			yield return line;
		}
		foreach( string name in new string[] { "Pickup/PickupSpin", "Pickup/PickupShine", "Water" } )
		{
			Transform shown = effects.transform.Find( name );
			if( shown.gameObject.activeInHierarchy )
			{
				yield return name + " offset " + shown.renderer.sharedMaterial.mainTextureOffset;
			}
		}
		GameObject decal = effects.transform.Find( "Platform/ShadowCharacter" ).GetComponent<BlobShadow>().m_decal;
		yield return "shadow decal " + ( decal.activeSelf ? "shown at " + decal.transform.position : "hidden" );
		yield return "Enemy material " + effects.transform.Find( "Enemy" ).renderer.sharedMaterial.name;
		Transform floatAway = effects.transform.Find( "FloatAway" );
		yield return "FloatAway " + ( floatAway.gameObject.activeSelf ? "shown" : "hidden" ) + ", bubble at " + floatAway.Find( "Bubble" ).localPosition
			+ " holding " + floatAway.Find( "Bubble/BubbleEnemy" ).renderer.sharedMaterial.name;
		yield return "Platform at " + effects.transform.Find( "Platform" ).position;
	}
}

// The level scene's "Events" object: it stands for the game code the level lacks (collectibles, the player's stat
// changes, achievement unlocks) and, on a `send Events <message> [number]`, raises or calls what that code would.
public class LevelEvents : MonoBehaviour
{
	void PickUp()
	{
		WorldEvents.Raise( WorldEvents.OnCollectablePickUp );
	}

	void BonusPickUp()
	{
		WorldEvents.Raise( WorldEvents.OnCollectableBonusPickUp );
	}

	// The player's health (or energy) changes by that amount: a negative one is a loss.
	void Health( float amount )
	{
		LevelScene.s_player.GetComponent<CharacterStats>().UpdateAmount( ECharacterStatType.Health, amount );
	}

	void Energy( float amount )
	{
		LevelScene.s_player.GetComponent<CharacterStats>().UpdateAmount( ECharacterStatType.Energy, amount );
	}

	void ToggleShadows()
	{
		WorldEvents.Raise( WorldEvents.OnToggleShadows );
	}

	// An enemy is hit: the damage glows take the flash material sent with the event.
	void EnemyFlash()
	{
		Material flash = new Material();
		flash.name = "EnemyFlash";
		WorldEvents.Raise( WorldEvents.OnEnemyFlash, flash );
	}

	// Achievement n (1 to 38) unlocked: the HUD's message and the banner.
	void Achievement( float number )
	{
		int index = (int)number - 1;
		HUDManager.Instance.ShowAchievementMessage( SPAConfig.AchievementTable[ index ].Id );
		AccomplishmentBannerManager.Instance.ShowAchievementMessage( (SPAConfig)( (uint)SPAConfig.A_ACH01 + (uint)index ) );
	}
}
