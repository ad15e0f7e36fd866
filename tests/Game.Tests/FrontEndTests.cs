/*
 * Drives the front-end screens from start to finish. Each test resets the engine, writes a
 * saved-game file of PlayerPrefs lines, builds the front-end scene, feeds it presses, axis moves
 * and clicks frame by frame, and then reads back labels, sprites, selection and the loaded level
 * name. All the tests share one temp file per process, and xUnit calls Dispose after each test to
 * delete it. Start must come before the other helpers, because it points PlayerPrefs at that file
 * before the scene is built.
 */
using System.IO;
using UnityEngine;
using Xunit;

// Jobs 1 to 10 (the front end) through the screens as the example builds them, then the rules they rest on.
public class FrontEndTests : System.IDisposable
{
	// This run's own saved game (other runs may go on beside it).
	static readonly string s_savedGame = Path.Combine( Path.GetTempPath(), "galatea-frontend-tests-" + System.Environment.ProcessId + ".txt" );

	public void Dispose()
	{
		// File.Delete raises no error when the file does not exist.
		File.Delete( s_savedGame );
	}

	// The front end over a saved game holding those PlayerPrefs lines ("CurrentLevel=i:3"); it starts at the intro.
	static void Start( params string[] saved )
	{
		Engine.Reset();
		// PlayerPrefs is pointed at the file and the lines are written before Create, so the scene
		// starts from that saved game; with no lines the file is empty.
		PlayerPrefs.FilePath = s_savedGame;
		File.WriteAllLines( s_savedGame, saved );
		FrontEndScene.Create();
		// This one step shows the first intro screen.
		Engine.Step( Program.FrameTime );
	}

	// Back leaves the intro (its EULA) for the main menu.
	static void StartAtMainMenu( params string[] saved )
	{
		Start( saved );
		Press( "Back" );
	}

	static void Press( string button )
	{
		// Each press takes two frames, one with the button held and one with it released.
		Input.SetButton( button, true );
		Engine.Step( Program.FrameTime );
		Input.SetButton( button, false );
		Engine.Step( Program.FrameTime );
	}

	static void Axis( string axis, float value )
	{
		// The axis is zeroed without a step, so the next step sees it at rest.
		Input.SetAxis( axis, value );
		Engine.Step( Program.FrameTime );
		Input.SetAxis( axis, 0f );
	}

	static void Click( string name )
	{
		GameObject button = null;
		// The loop does not break, so the last active object with that name is clicked, and the
		// assert fails the test when none exists.
		foreach( GameObject go in Engine.Objects )
		{
			if( go.name == name && go.activeInHierarchy )
			{
				button = go;
			}
		}
		Assert.NotNull( button );
		UICamera.Click( button );
		Engine.Step( Program.FrameTime );
	}

	static void Wait( float seconds )
	{
		Engine.Run( seconds, Program.FrameTime );
	}

	static bool Shown( string path )
	{
		// GameObject.Find returns only active objects, so a hidden screen counts as not shown.
		return GameObject.Find( "UI/" + path ) != null;
	}

	static string Text( string path )
	{
		// Text, Sprite, Button and Selected throw if the path is not found.
		return GameObject.Find( "UI/" + path ).GetComponent<UILabel>().text;
	}

	static UISprite Sprite( string path )
	{
		return GameObject.Find( "UI/" + path ).GetComponent<UISprite>();
	}

	static UIButton Button( string path )
	{
		return GameObject.Find( "UI/" + path ).GetComponent<UIButton>();
	}

	static bool Selected( string path )
	{
		return GameObject.Find( "UI/" + path ).GetComponent<UIButtonKeys>().selectedState;
	}

	[Fact]
	public void IntroShowsEachInitScreenForItsTimeOrUntilAButtonThenTheMainMenu()
	{
		Start();
		Assert.True( Shown( "Intro/Logos" ) );
		// The logos last about 2 s, Pause skips the movie, and the EULA gives way to the main menu
		// within 20 s.
		Wait( 2.1f );
		Assert.False( Shown( "Intro/Logos" ) );
		Assert.True( Shown( "Intro/IntroMovie" ) );
		Press( "Pause" );
		Assert.True( Shown( "Intro/EULA" ) );
		Wait( 20f );
		Assert.False( Shown( "Intro" ) );
		Assert.True( Shown( "MainMenu" ) );
	}

	[Fact]
	public void MainMenuContinuesTheSavedLevelAndPauseStartsANewGame()
	{
		StartAtMainMenu( "CurrentLevel=i:3", "LevelAccomplished_3=i:1" );
		// With level 3 saved as accomplished, Continue is enabled and goes through the Loading
		// level with Chapter1.
		Assert.Equal( UIButton.State.Normal, Button( "MainMenu/ContinueBtn" ).animationState );
		Click( "ContinueBtn" );
		Assert.Equal( "Loading", Application.loadedLevelName );
		Assert.Equal( "Chapter1", LoadingLevelManager.GetInstance().m_levelType );

		// Pause held over the saved progress asks first, as New Game does
		Input.SetButton( "Pause", true );
		// Holding Pause for 0.2 s asks for confirmation, and confirming starts again at
		// TutorialLevel on level 1, which disables Continue.
		Wait( 0.2f );
		Input.SetButton( "Pause", false );
		Assert.Equal( "Loading", Application.loadedLevelName );
		Assert.True( Shown( "ConfirmationMessageGameDataMM" ) );
		Click( "btnContinue" );
		Assert.Equal( "TutorialLevel", Application.loadedLevelName );
		Assert.Equal( 1, ScoreManager.Instance.CurrentLevel );
		Assert.Equal( UIButton.State.Disabled, Button( "MainMenu/ContinueBtn" ).animationState );
	}

	[Fact]
	public void CharacterSelectionChangesTheHeroAndPlaysThePrologueOnceReady()
	{
		StartAtMainMenu();
		Press( "Select" );
		Assert.True( Shown( "CharacterSelection" ) );
		// Right moves to hero 1, Galatea, and the flash starts near full alpha.
		Press( "Right" );
		Assert.Equal( "Galatea", Sprite( "CharacterSelection/Player1Character" ).spriteName );
		Assert.Equal( "Galatea_BG", Sprite( "CharacterSelection/Player1Background" ).spriteName );
		Assert.InRange( Sprite( "CharacterSelection/SelectFlash" ).alpha, 0.9f, 0.99f );
		Assert.Equal( PlayerProperties.Instance.Heroes[ 1 ].m_characterColor, Sprite( "CharacterSelection/Player1Background" ).color );
		Press( "Select" );
		Assert.Equal( "Galatea_Chosen", Sprite( "CharacterSelection/Player1Status" ).spriteName );
		// The prologue has not loaded at 0.8 s but has by 1.0 s; an empty loadedLevelName means no
		// level is loaded.
		Wait( 0.8f );
		Assert.Equal( "", Application.loadedLevelName );
		Wait( 0.2f );
		Assert.Equal( "cs_prologue", Application.loadedLevelName );
	}

	[Fact]
	public void LevelSelectShowsTheCurrentLevelAndLoadsTheOneChosen()
	{
		StartAtMainMenu( "CurrentLevel=i:3" );
		Click( "LevelSelectBtn" );
		Assert.Equal( "Chapter 1", Text( "LevelSelect/Chapter" ) );
		Assert.Equal( "Jellyfish Fields", Text( "LevelSelect/Title" ) );
		Assert.Equal( "Level03", Sprite( "LevelSelect/Picture" ).spriteName );
		Assert.True( Shown( "LevelSelect/Arrows/LevelSelect_LeftArrow" ) );
		// Three Lefts from level 3 reach the Prologue, where the left arrow hides.
		Press( "Left" );
		Press( "Left" );
		Press( "Left" );
		Assert.Equal( "Prologue", Text( "LevelSelect/Chapter" ) );
		Assert.False( Shown( "LevelSelect/Arrows/LevelSelect_LeftArrow" ) );
		Assert.True( Shown( "LevelSelect/Arrows/LevelSelect_RightArrow" ) );
		Press( "Select" );
		Assert.Equal( "TutorialLevel", Application.loadedLevelName );
		Assert.False( Shown( "LevelSelect" ) );
	}

	[Fact]
	public void OptionsOpenTheirChildScreensAndComeBackToTheButtonUsed()
	{
		StartAtMainMenu();
		Click( "OptionsBtn" );
		// Controls is selected when Options opens; the 0.2 s waits let each child screen open.
		Assert.True( Selected( "Options/RootButtons/ControlsBtn" ) );
		Press( "Select" );
		Wait( 0.2f );
		Assert.True( Shown( "Options/Controls" ) );
		Assert.False( Shown( "Options/RootButtons" ) );
		Click( "BackBtn" );
		Assert.False( Shown( "Options/Controls" ) );
		Click( "SoundBtn" );
		Wait( 0.2f );
		Assert.True( Shown( "Options/Sound" ) );
		Click( "BackBtn" );
		// Back from a child screen selects the button that opened it.
		Assert.True( Selected( "Options/RootButtons/SoundBtn" ) );
		Assert.False( Selected( "Options/RootButtons/ControlsBtn" ) );
		Click( "CheatsBtn" );
		Wait( 0.2f );
		// Back inside a child screen goes straight to the main menu.
		Press( "Back" );
		Assert.True( Shown( "MainMenu" ) );
		Assert.False( Shown( "Options" ) );

		// opened again after Back in a child screen: the root buttons, the one used selected, no child screen
		Click( "OptionsBtn" );
		// Reopening shows the root buttons with the last one used selected.
		Assert.True( Shown( "Options/RootButtons" ) );
		Assert.False( Shown( "Options/Cheats" ) );
		Assert.True( Selected( "Options/RootButtons/CheatsBtn" ) );
	}

	[Fact]
	public void ExtrasOpenMemorabiliaAndComeBack()
	{
		StartAtMainMenu();
		Click( "ExtrasBtn" );
		Click( "MemorabiliaBtn" );
		Wait( 0.2f );
		Assert.True( Shown( "Extras/Memorabilia" ) );
		Click( "BackBtn" );
		Assert.False( Shown( "Extras/Memorabilia" ) );
		// As in Options, Back from Memorabilia selects its button.
		Assert.True( Selected( "Extras/RootButtons/MemorabiliaBtn" ) );
		Press( "Back" );
		Assert.True( Shown( "MainMenu" ) );
	}

	[Fact]
	public void AchievementsShowTheUnlockedOnesAndALockForTheOthers()
	{
		StartAtMainMenu( "UnlockedAchievements=s:ACH01_,ACH03_" );
		Click( "ExtrasBtn" );
		Press( "Select" );
		Wait( 0.2f );
		Assert.Equal( "Drooler Killer", Text( "Extras/Achievements/Title" ) );
		Assert.Equal( "Medal_DroolerKiller", Sprite( "Extras/Achievements/Medal" ).spriteName );
		// Left on the first achievement keeps it at 1 / 38.
		Press( "Left" );
		Assert.Equal( "1 / 38", Text( "Extras/Achievements/Counter" ) );
		Press( "Right" );
		Assert.Equal( "2 / 38", Text( "Extras/Achievements/Counter" ) );
		// Achievement 2 is locked: no title, the lock sprite, tinted black.
		Assert.Equal( "", Text( "Extras/Achievements/Title" ) );
		Assert.Equal( "LockedAchievement", Sprite( "Extras/Achievements/Medal" ).spriteName );
		Assert.Equal( Color.black, Sprite( "Extras/Achievements/Medal" ).color );
	}

	[Fact]
	public void MemorabiliaShowLockedAndUnlockedPieces()
	{
		StartAtMainMenu( "UnlockedMemorabilia=s:Memorabilia_02" );
		Click( "ExtrasBtn" );
		Click( "MemorabiliaBtn" );
		Wait( 0.2f );
		// Only piece 02 is unlocked, and 01 shows its lock.
		Assert.True( Shown( "Extras/Memorabilia/Grid/Memorabilia_01/Locked" ) );
		Assert.True( Shown( "Extras/Memorabilia/Grid/Memorabilia_02/Piece" ) );
		Assert.Equal( "1 / 12", Text( "Extras/Memorabilia/Amount" ) );
		Press( "Right" );
		Assert.Equal( "2 / 12", Text( "Extras/Memorabilia/Amount" ) );
		Assert.Equal( "Memorabilia 2", Text( "Extras/Memorabilia/Name" ) );
	}

	[Fact]
	public void EulaScrollsWithTheDPadAndBackGoesToTheMainMenu()
	{
		Start();
		// The first Pause skips the logos and the second skips the movie, reaching the EULA.
		Press( "Pause" );
		Press( "Pause" );
		Axis( "DPADVertial", -1f );
		Axis( "DPADVertial", -1f );
		// Each frame of DPADVertial moves the text 35 units: two downs reach 70, one up returns to
		// 35.
		Assert.Equal( 70f, GameObject.Find( "UI/Intro/EULA" ).transform.localPosition.y );
		Axis( "DPADVertial", 1f );
		Assert.Equal( 35f, GameObject.Find( "UI/Intro/EULA" ).transform.localPosition.y );
		Press( "Back" );
		Assert.False( Shown( "Intro" ) );
		Assert.True( Shown( "MainMenu" ) );
	}

	[Fact]
	public void CreditsScrollThroughThePanelsAndCloseAtTheEndOrOnBack()
	{
		StartAtMainMenu();
		Click( "OptionsBtn" );
		Click( "CreditsBtn" );
		Wait( 0.2f );
		string first = Text( "Options/Credits/Panels/Scroll/Line1" );
		// every part of the text comes on a line
		bool quality = false;
		for( int i = 0; i < 90; i++ )
		{
			Wait( Program.FrameTime );
			quality |= Text( "Options/Credits/Panels/Scroll/Line3" ).Contains( "Quality" );
		}
		Assert.True( quality );
		Assert.NotEqual( first, Text( "Options/Credits/Panels/Scroll/Line1" ) );
		Wait( 3f );
		Assert.False( Shown( "Options/Credits" ) );
		Assert.True( Shown( "Options/RootButtons" ) );

		// a second time: from the first lines again, to the end
		Click( "CreditsBtn" );
		Wait( 0.2f );
		// A second showing starts from the first lines again.
		Assert.Equal( first, Text( "Options/Credits/Panels/Scroll/Line1" ) );
		Wait( 5.5f );
		Assert.False( Shown( "Options/Credits" ) );

		Click( "CreditsBtn" );
		Wait( 0.2f );
		Assert.True( Shown( "Options/Credits" ) );
		// Back closes the credits all the way to the main menu.
		Press( "Back" );
		Assert.False( Shown( "Options/Credits" ) );
		Assert.True( Shown( "MainMenu" ) );
	}

	// ---- The rules ----

	[Fact]
	public void HeroIndexWrapsBothWaysAndBackReturnsToTheMainMenu()
	{
		StartAtMainMenu();
		Press( "Select" );
		// Left from the first hero wraps to Galatea, and Right from Galatea wraps to Jupiter.
		Press( "Left" );
		Assert.Equal( "Galatea", Sprite( "CharacterSelection/Player1Character" ).spriteName );
		Press( "Right" );
		Assert.Equal( "Jupiter", Sprite( "CharacterSelection/Player1Character" ).spriteName );
		Press( "Back" );
		Assert.True( Shown( "MainMenu" ) );
		Assert.False( Shown( "CharacterSelection" ) );
		Wait( 1f );
		Press( "Select" );
		Assert.True( Shown( "CharacterSelection" ) );
		// Reopened after Back, no hero is shown as chosen.
		Assert.Equal( "PanelStatus", Sprite( "CharacterSelection/Player1Status" ).spriteName );
	}

	[Fact]
	public void LevelSelectSkipsDisabledLevelsAndStopsAtTheLastOne()
	{
		StartAtMainMenu( "CurrentLevel=i:3" );
		Click( "LevelSelectBtn" );
		Press( "Right" );
		// Right from level 3 lands on Level05, skipping a disabled level.
		Assert.Equal( "Level05", Sprite( "LevelSelect/Picture" ).spriteName );
		Press( "Left" );
		Assert.Equal( "Level03", Sprite( "LevelSelect/Picture" ).spriteName );
		// Ten Rights stop at Level12, where the right arrow hides and CurrentLevel becomes 12.
		for( int i = 0; i < 10; i++ )
		{
			Press( "Right" );
		}
		Assert.Equal( "Level12", Sprite( "LevelSelect/Picture" ).spriteName );
		Assert.False( Shown( "LevelSelect/Arrows/LevelSelect_RightArrow" ) );
		Assert.Equal( 12, ScoreManager.Instance.CurrentLevel );
	}

	[Fact]
	public void NewGameOverSavedProgressAsksFirstAndItsConfirmationStartsTheGame()
	{
		StartAtMainMenu( "CurrentLevel=i:3", "LevelAccomplished_3=i:1" );
		Click( "NewGameBtn" );
		Assert.True( Shown( "ConfirmationMessageGameDataMM" ) );
		Assert.Equal( GalateaSceneManager.Instance.GetFromLocalization( "Menu_Main_DialogNewGame" ), Text( "ConfirmationMessageGameDataMM/Message" ) );
		// Until the player confirms, nothing loads and the saved level stays 3.
		Assert.Equal( "", Application.loadedLevelName );
		Assert.Equal( 3, ScoreManager.Instance.CurrentLevel );
		Click( "btnContinue" );
		Assert.Equal( "TutorialLevel", Application.loadedLevelName );
		Assert.Equal( 1, ScoreManager.Instance.CurrentLevel );
		// Confirming resets progress to level 1, not accomplished.
		Assert.False( ScoreManager.Instance.GetCurrentLevelAccomplished() );
	}

	[Fact]
	public void ContinueIsDisabledOnTheLastLevel()
	{
		StartAtMainMenu( "CurrentLevel=i:12", "LevelAccomplished_12=i:1" );
		// With the last level accomplished, Continue is disabled and neither button takes key
		// navigation.
		Assert.Equal( UIButton.State.Disabled, Button( "MainMenu/ContinueBtn" ).animationState );
		Assert.False( GameObject.Find( "UI/MainMenu/ContinueBtn" ).GetComponent<UIKeyNavigation>().m_bActive );
		Assert.False( GameObject.Find( "UI/MainMenu/NewGameBtn" ).GetComponent<UIKeyNavigation>().m_bActive );
	}

	[Fact]
	public void AMissingLocalizationKeyGivesAnEmptyText()
	{
		Engine.Reset();
		GalateaSceneManager.Instance.LoadLanguageFile( "en" );
		Assert.Equal( "Chapter 1", GalateaSceneManager.Instance.GetFromLocalization( "LevelSelect_Chapter01" ) );
		// A missing key gives an empty string rather than an error.
		Assert.Equal( "", GalateaSceneManager.Instance.GetFromLocalization( "No_Such_Key" ) );
	}
}
