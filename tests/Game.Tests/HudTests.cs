/*
 * Tests the HUD and the achievement banner end to end. Each test first calls BuildLevel to reset
 * the engine, clear saved prefs and build a player and HUD. It then drives them through stat
 * changes, world events or direct HUDManager calls, and checks widgets found by path under the
 * HUD's transform. Time passes only through Engine.Run and Engine.Step, so each timed effect is
 * checked just before and just after its deadline.
 */
using UnityEngine;
using Xunit;

// Job 11 (the in-game HUD) and job 12 (the achievement banner), then the HUD's rules.
public class HudTests
{
	/// <summary>
	/// These are the animation states the health-bar test checks. After each loss exactly one of
	/// them must be playing, so a HUD state left out of this list goes unchecked there.
	/// </summary>
	static readonly string[] States = { "Jupiter_Anim", "UI_HealthBar_HighAnim", "UI_HealthBar_MediumAnim", "UI_HealthBar_LowAnim",
		"UI_HealthBar_Death", "UI_HealthFlashAnim", "UI_CriticalMessageAnim", "UI_BurgerAnim", "UI_SuperpowerAnim" };

	HUDManager m_hud;
	Player m_player;

	[Fact]
	public void HudComesUpForThePlayerAndShowsTheSuperPowerOnceTheEnergyIsFull()
	{
		BuildLevel();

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
		// The superpower GUI is delayed rather than shown at once. It is still hidden at 0.9 s and
		// shown by 1.1 s, so its delay lies between the two.
		Engine.Run( 0.9f, 0.1f );
		Assert.False( Find( "Player1_HUD/Superpower" ).activeSelf );
		Engine.Run( 0.2f, 0.1f );
		Assert.True( Find( "Player1_HUD/Superpower" ).activeSelf );
		Assert.True( Find( "Player1_HUD" ).animation.IsPlaying( "UI_SuperpowerAnim" ) );
	}

	[Fact]
	public void TheSuperPowerGUIShowsForEachPlayerWhoseEnergyFills()
	{
		BuildLevel();
		// As the asserts show, slot index 1 in this event maps to Player2_HUD and leaves
		// Player1_HUD alone.
		WorldEvents.Raise( WorldEvents.OnEnergyChange, new object[] { 1, 100f, 100f } );
		Engine.Run( 1.1f, 0.1f );
		Assert.True( Find( "Player2_HUD/Superpower" ).activeSelf );
		Assert.False( Find( "Player1_HUD/Superpower" ).activeSelf );

		// two within one animation's length
		Find( "Player2_HUD/Superpower" ).SetActive( false );
		// Player2's GUI was hidden just before, so the final assert passes only if this second
		// pending activation shows it again. Both activations must survive being queued together.
		m_hud.ActivateSuperpowerGUI( 0 );
		m_hud.ActivateSuperpowerGUI( 1 );
		Engine.Run( 1.1f, 0.1f );
		Assert.True( Find( "Player1_HUD/Superpower" ).activeSelf );
		Assert.True( Find( "Player2_HUD/Superpower" ).activeSelf );
	}

	[Fact]
	public void BannerShowsTwoQueuedAchievementsOneAfterTheOther()
	{
		BuildLevel();
		AccomplishmentBannerManager banner = AccomplishmentBannerManager.Instance;

		banner.ShowAchievementMessage( SPAConfig.A_ACH05 );
		banner.ShowAchievementMessage( SPAConfig.A_ACH06 );
		Engine.Step( 0.1f );
		Assert.Equal( "Medal_GalateaMission", banner.m_icon.spriteName );
		Assert.Equal( "Galatea Mission", banner.m_text.text );
		// The first message is still up at 2.4 s in total and replaced by 2.7 s, so each message's
		// display time lies between those two.
		Engine.Run( 2.3f, 0.1f );
		Assert.Equal( "Galatea Mission", banner.m_text.text );
		Engine.Run( 0.3f, 0.1f );
		Assert.Equal( "Medal_Escape", banner.m_icon.spriteName );
		Assert.Equal( "Escape", banner.m_text.text );
	}

	[Fact]
	public void CoinsShowTheSavedCoinsLessTheOnePickedUpOrTheFiveOfABonus()
	{
		BuildLevel();
		// A pickup shows x19, which is 20 less 1. The bonus then shows x15, which is 20 less 5
		// rather than 19 less 5.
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
		BuildLevel();
		CharacterStats stats = m_player.GetComponent<CharacterStats>();
		// Health starts at 100, so these losses leave 80, 50, 15 and 0, read as bar fractions. The
		// expected state goes from high to medium, then to the critical message at 15 and the
		// flash at 0.
		float[] losses = { 20f, 30f, 35f, 15f };
		float[] bars = { 0.8f, 0.5f, 0.15f, 0f };
		string[] playing = { "UI_HealthBar_HighAnim", "UI_HealthBar_MediumAnim", "UI_CriticalMessageAnim", "UI_HealthFlashAnim" };
		for( int i = 0; i < losses.Length; i++ )
		{
			stats.UpdateAmount( ECharacterStatType.Health, -losses[ i ] );
			// The slider value is a float fraction, so it is compared to three decimal places.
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
		BuildLevel();
		m_hud.ShowPuzzleTimer( true );
		// 65 seconds is 1 minute and 5 seconds, and each field is padded to two digits.
		m_hud.UpdatePuzzleTimer( 65f );
		Assert.True( Find( "PuzzleTimer" ).activeSelf );
		Assert.Equal( "01:05", Find( "PuzzleTimer" ).GetComponent<UILabel>().text );
	}

	[Fact]
	public void AchievementMessageHidesAfterItsTime()
	{
		BuildLevel();
		// A name the HUD does not recognise leaves the message hidden.
		m_hud.ShowAchievementMessage( "NotAnAchievement" );
		Assert.False( Find( "AchievementMessage" ).activeSelf );

		m_hud.ShowAchievementMessage( "ACH05_" );
		Assert.True( Find( "AchievementMessage" ).activeSelf );
		// The message shown for ACH05_ is still up at 2.9 s and hidden by 3.1 s.
		Engine.Run( 2.9f, 0.1f );
		Assert.True( Find( "AchievementMessage" ).activeSelf );
		Engine.Run( 0.2f, 0.1f );
		Assert.False( Find( "AchievementMessage" ).activeSelf );
	}

	[Fact]
	public void AmmoShowsDashesWithoutARangedWeapon()
	{
		BuildLevel();
		// Sets the ranged-weapon field to null by name, so the HUD finds no weapon and shows
		// dashes instead of the amount passed.
		Build.Set( m_player, "m_rangedWeaponEquipped", null );
		m_hud.UpdateCurrentWeaponAmmoAmount( m_player, 0 );
		Assert.Equal( "--", Find( "Player1_HUD/Info/Frame_Info/Ammo" ).GetComponent<UILabel>().text );
	}

	// The level's player (health 100, energy 0 of 100, a ranged weapon) and its HUD for two player slots, the banner,
	// as the example builds them: player 1's HUD is up for Jupiter.
	void BuildLevel()
	{
		Engine.Reset();
		// Points PlayerPrefs at a file in the temp folder and empties it, so values saved by an
		// earlier test or run do not carry into this one.
		PlayerPrefs.FilePath = System.IO.Path.Combine( System.IO.Path.GetTempPath(), "galatea-hud-tests-prefs.txt" );
		PlayerPrefs.DeleteAll();
		LevelScene.BuildPlayer();
		LevelScene.BuildHud();
		m_hud = HUDManager.Instance;
		m_player = LevelScene.s_player;
	}

	static GameObject Find( string path )
	{
		// Paths are relative to the HUD's transform, so BuildLevel must have run first. A missing
		// path returns null, and a caller reading activeSelf on it throws.
		Transform found = HUDManager.Instance.transform.Find( path );
		return found != null ? found.gameObject : null;
	}
}
