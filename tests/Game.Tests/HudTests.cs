using UnityEngine;
using Xunit;

// Job 11 (the in-game HUD) and job 12 (the achievement banner), then the HUD's rules.
public class HudTests
{
	static readonly string[] States = { "Jupiter_Anim", "UI_HealthBar_HighAnim", "UI_HealthBar_MediumAnim", "UI_HealthBar_LowAnim",
		"UI_HealthBar_Death", "UI_HealthFlashAnim", "UI_CriticalMessageAnim", "UI_BurgerAnim", "UI_SuperpowerAnim" };

	HUDManager m_hud;
	Player m_player;

	[Fact]
	public void HudComesUpForThePlayerAndShowsTheSuperPowerOnceTheEnergyIsFull()
	{
		BuildLevel( true );
		m_hud.EnablePlayerHUD( true, 0 );
		m_hud.ShowPlayerIcon( EPlayerType.Jupiter, EPlayerMode.Human, 0 );
		m_hud.SwitchRangeWeaponIcon( EPlayerType.Jupiter, EPlayerMode.Human, 0 );
		m_hud.UpdateCurrentWeaponAmmoAmount( m_player, 0 );

		Assert.True( Find( "Player1_HUD" ).activeSelf );
		Assert.False( Find( "Player1_Select" ).activeSelf );
		Assert.Equal( "Jupiter", Find( "Player1_HUD/Character" ).GetComponent<UISprite>().spriteName );
		Assert.True( Find( "Player1_HUD/Info/Frame_Info/Ammo_Weapon_Info/Jupiter_Ammo" ).activeSelf );
		Assert.False( Find( "Player1_HUD/Info/Frame_Info/Ammo_Weapon_Info/GalateaHero_Ammo" ).activeSelf );
		Assert.Equal( "10", Find( "Player1_HUD/Info/Frame_Info/Ammo" ).GetComponent<UILabel>().text );
		Assert.True( Find( "OptimizedLowerHud" ).renderer.enabled );
		Assert.True( Find( "OptimizedLowerHud" ).animation.isPlaying );
		Assert.True( Find( "Player1_HUD" ).animation.IsPlaying( "Jupiter_Anim" ) );

		m_player.GetComponent<CharacterStats>().UpdateAmount( ECharacterStatType.Energy, 100f );
		Assert.Equal( 1f, Find( "Player1_HUD/EnergyBar" ).GetComponent<UISprite>().fillAmount );
		Engine.Run( 0.9f, 0.1f );
		Assert.False( Find( "Player1_HUD/Superpower" ).activeSelf );
		Engine.Run( 0.2f, 0.1f );
		Assert.True( Find( "Player1_HUD/Superpower" ).activeSelf );
		Assert.True( Find( "Player1_HUD" ).animation.IsPlaying( "UI_SuperpowerAnim" ) );
	}

	[Fact]
	public void BannerShowsTwoQueuedAchievementsOneAfterTheOther()
	{
		Engine.Reset();
		GameObject go = new GameObject( "AchievementBanner" );
		go.SetActive( false );
		AccomplishmentBannerManager banner = go.AddComponent<AccomplishmentBannerManager>();
		banner.m_icon = Child( go, "Icon" ).AddComponent<UISprite>();
		banner.m_text = Child( go, "Label" ).AddComponent<UILabel>();
		banner.m_animation = go.AddComponent<Animation>();
		banner.m_animation.clip = Clip( "AchievementBannerAnim", 2f );
		go.SetActive( true );

		banner.ShowAchievementMessage( SPAConfig.A_ACH05 );
		banner.ShowAchievementMessage( SPAConfig.A_ACH06 );
		Engine.Step( 0.1f );
		Assert.Equal( "Medal_GalateaMission", banner.m_icon.spriteName );
		Assert.Equal( "Galatea Mission", banner.m_text.text );
		Engine.Run( 1.8f, 0.1f );
		Assert.Equal( "Galatea Mission", banner.m_text.text );
		Engine.Run( 0.3f, 0.1f );
		Assert.Equal( "Medal_Escape", banner.m_icon.spriteName );
		Assert.Equal( "Escape", banner.m_text.text );
	}

	[Fact]
	public void CoinsShowTheSavedCoinsLessTheOnePickedUpOrTheFiveOfABonus()
	{
		BuildLevel( true );
		ScoreManager.Instance.Coins = 20;

		WorldEvents.Raise( WorldEvents.OnCollectablePickUp );
		Assert.Equal( "x19", Find( "Player1_HUD/Coins" ).GetComponent<UILabel>().text );
		Assert.Equal( "x19", Find( "Player2_HUD/Coins" ).GetComponent<UILabel>().text );
		Assert.True( Find( "Player1_HUD" ).animation.IsPlaying( "UI_BurgerAnim" ) );

		WorldEvents.Raise( WorldEvents.OnCollectableBonusPickUp );
		Assert.Equal( "x15", Find( "Player1_HUD/Coins" ).GetComponent<UILabel>().text );
		Assert.Equal( "x15", Find( "Player2_HUD/Coins" ).GetComponent<UILabel>().text );
	}

	// The stand-in's Animation plays one state at a time: of a pair of CrossFades the second one is left playing.
	[Fact]
	public void HealthBarAndItsAnimationFollowThePlayersHealth()
	{
		BuildLevel( true );
		CharacterStats stats = m_player.GetComponent<CharacterStats>();
		float[] losses = { 20f, 30f, 35f, 15f };
		float[] bars = { 0.8f, 0.5f, 0.15f, 0f };
		string[] playing = { "UI_HealthBar_HighAnim", "UI_HealthBar_MediumAnim", "UI_CriticalMessageAnim", "UI_HealthFlashAnim" };
		for( int i = 0; i < losses.Length; i++ )
		{
			stats.UpdateAmount( ECharacterStatType.Health, -losses[ i ] );
			Assert.Equal( bars[ i ], Find( "Player1_HUD/HealthBar" ).GetComponent<UISlider>().sliderValue, 3 );
			foreach( string state in States )
			{
				Assert.Equal( state == playing[ i ], Find( "Player1_HUD" ).animation.IsPlaying( state ) );
			}
		}
	}

	[Fact]
	public void PuzzleTimerShowsMinutesAndSeconds()
	{
		BuildLevel( true );
		m_hud.ShowPuzzleTimer( true );
		m_hud.UpdatePuzzleTimer( 65f );
		Assert.True( Find( "PuzzleTimer" ).activeSelf );
		Assert.Equal( "01:05", Find( "PuzzleTimer" ).GetComponent<UILabel>().text );
	}

	[Fact]
	public void AchievementMessageHidesAfterItsTime()
	{
		BuildLevel( true );
		m_hud.ShowAchievementMessage( "NotAnAchievement" );
		Assert.False( Find( "AchievementMessage" ).activeSelf );

		m_hud.ShowAchievementMessage( "ACH05_" );
		Assert.True( Find( "AchievementMessage" ).activeSelf );
		Engine.Run( 2.9f, 0.1f );
		Assert.True( Find( "AchievementMessage" ).activeSelf );
		Engine.Run( 0.2f, 0.1f );
		Assert.False( Find( "AchievementMessage" ).activeSelf );
	}

	[Fact]
	public void AmmoShowsDashesWithoutARangedWeapon()
	{
		BuildLevel( false );
		m_hud.UpdateCurrentWeaponAmmoAmount( m_player, 0 );
		Assert.Equal( "--", Find( "Player1_HUD/Info/Frame_Info/Ammo" ).GetComponent<UILabel>().text );
	}

	// A player (health 100, energy 0 of 100, a ranged weapon if armed) and the HUD for two player slots.
	void BuildLevel( bool armed )
	{
		Engine.Reset();
		PlayerPrefs.FilePath = System.IO.Path.Combine( System.IO.Path.GetTempPath(), "galatea-hud-tests-prefs.txt" );
		PlayerPrefs.DeleteAll();

		GameObject playerObj = new GameObject( "Player" );
		playerObj.SetActive( false );
		Build.Set( playerObj.AddComponent<CharacterStats>(), "m_stats", new CharacterStat[] {
			new CharacterStat { m_type = ECharacterStatType.Health, m_amount = 100f, m_maxAmount = 100f },
			new CharacterStat { m_type = ECharacterStatType.Energy, m_amount = 0f, m_maxAmount = 100f } } );
		m_player = playerObj.AddComponent<Player>();
		WeaponRanged weapon = armed ? Child( playerObj, "RangedWeapon" ).AddComponent<WeaponRanged>() : null;
		if( armed )
		{
			weapon.Owner = playerObj;
			Build.Set( m_player, "m_rangedWeaponEquipped", weapon );
		}
		playerObj.SetActive( true );
		if( armed )
		{
			weapon.ResetAmmo();
		}

		new GameObject( "PlayerProperties" ).AddComponent<PlayerProperties>().Heroes = new PlayerProperties.HeroProperties[] {
			new PlayerProperties.HeroProperties { m_characterInitialsKey = "Jupiter_Initials" } };
		GameObject root = new GameObject( "HUD" );
		root.SetActive( false );
		m_hud = root.AddComponent<HUDManager>();
		m_hud.m_superPowerAnim = Clip( "UI_SuperpowerAnim", 1f );
		GameObject[] hudObjs = new GameObject[ 2 ], selectObjs = new GameObject[ 2 ];
		UISprite[] selects = new UISprite[ 2 ], characters = new UISprite[ 2 ], energies = new UISprite[ 2 ], superpowers = new UISprite[ 2 ];
		UISlider[] healths = new UISlider[ 2 ];
		UILabel[] coins = new UILabel[ 2 ], ammos = new UILabel[ 2 ];
		for( int slot = 0; slot < 2; slot++ )
		{
			string player = "Player" + ( slot + 1 );
			selects[ slot ] = Child( root, player + "_Select" ).AddComponent<UISprite>();
			selectObjs[ slot ] = selects[ slot ].gameObject;
			hudObjs[ slot ] = Child( root, player + "_HUD" );
			Animation animation = hudObjs[ slot ].AddComponent<Animation>();
			foreach( string state in States )
			{
				animation.AddClip( Clip( state, 1f ), state );
			}
			characters[ slot ] = Child( hudObjs[ slot ], "Character" ).AddComponent<UISprite>();
			healths[ slot ] = Child( hudObjs[ slot ], "HealthBar" ).AddComponent<UISlider>();
			energies[ slot ] = Child( hudObjs[ slot ], "EnergyBar" ).AddComponent<UISprite>();
			coins[ slot ] = Child( hudObjs[ slot ], "Coins" ).AddComponent<UILabel>();
			superpowers[ slot ] = Child( hudObjs[ slot ], "Superpower" ).AddComponent<UISprite>();
			superpowers[ slot ].gameObject.SetActive( false );
			GameObject frame = Child( Child( hudObjs[ slot ], "Info" ), "Frame_Info" );
			ammos[ slot ] = Child( frame, "Ammo" ).AddComponent<UILabel>();
			GameObject weaponInfo = Child( frame, "Ammo_Weapon_Info" );
			foreach( string icon in new string[] { "Jupiter_Ammo", "GalateaHero_Ammo", "GalateaHuman_Ammo" } )
			{
				Child( weaponInfo, icon );
			}
			hudObjs[ slot ].SetActive( false );
		}
		Build.Set( m_hud, "m_playersSelectObj", selectObjs );
		Build.Set( m_hud, "m_playersSelectCharacterSprite", selects );
		Build.Set( m_hud, "m_playersHUDObj", hudObjs );
		Build.Set( m_hud, "m_playersCharacterSprite", characters );
		Build.Set( m_hud, "m_playersHealthBar", healths );
		Build.Set( m_hud, "m_playersEnergyBar", energies );
		Build.Set( m_hud, "m_playersCoins", coins );
		Build.Set( m_hud, "m_playersAmmo", ammos );
		Build.Set( m_hud, "m_playersSuperpower", superpowers );

		GameObject timer = Child( root, "PuzzleTimer" );
		timer.AddComponent<UILabel>();
		timer.SetActive( false );
		Build.Set( m_hud, "m_puzzleTimerObject", timer );
		GameObject achievement = Child( root, "AchievementMessage" );
		achievement.SetActive( false );
		Build.Set( m_hud, "m_achievementRootObj", achievement );
		Build.Set( m_hud, "m_achievementTime", 3f );

		HardcodedHudData data = ScriptableObject.CreateInstance<HardcodedHudData>();
		data.mat = new Material();
		Mesh mesh = new Mesh();
		mesh.vertices = new Vector3[ 4 ];
		foreach( string name in new string[] { "OptimizedLowerHud", "OptimizedUpperHud" } )
		{
			GameObject optimized = Child( root, name );
			optimized.AddComponent<MeshFilter>().sharedMesh = mesh;
			optimized.AddComponent<MeshRenderer>();
			optimized.AddComponent<Animation>().clip = Clip( name + "Anim", 1f );
			if( name == "OptimizedLowerHud" )
			{
				optimized.AddComponent<HardcodedHud>().data = data;
			}
			else
			{
				optimized.AddComponent<HardcodedUpperHud>().data = data;
			}
		}
		root.SetActive( true );
	}

	static GameObject Find( string path )
	{
		Transform found = HUDManager.Instance.transform.Find( path );
		return found != null ? found.gameObject : null;
	}

	static GameObject Child( GameObject parent, string name )
	{
		GameObject go = new GameObject( name );
		go.transform.parent = parent.transform;
		return go;
	}

	static AnimationClip Clip( string name, float length )
	{
		AnimationClip clip = new AnimationClip();
		clip.name = name;
		clip.length = length;
		return clip;
	}
}
