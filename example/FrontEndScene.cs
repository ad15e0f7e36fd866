// Builds the front-end scene in code, as its prefabs hold it: the managers (GameApp, ScoreManager, PlayerProperties
// with the heroes and the levels, LoadingLevelManager, UIControlMapping) and, under the GalateaSceneManager, the
// screens: the intro (InitManager and its init screens, the EULA last), the main menu and its confirmation, character
// selection, level selection (the LevelConfig objects under its InputManager), options (controls, sound, cheats,
// credits) and extras (achievements, memorabilia). Buttons are NGUI buttons whose UIButtonMessage calls the screens'
// handlers. Screens are built inactive, their fields set, then shown; the scene starts at the intro.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Reflection;
using UnityEngine;

/// <summary>
/// Static builder for the front-end UI. Create is its only public entry point. The BuildX methods
/// each hang one screen, with its fields already filled, under the shared "UI" root. Status reads
/// the finished hierarchy for the printout.
/// </summary>
public static class FrontEndScene
{
	/// <summary>
	/// Count of LevelConfig objects made in two places: under PlayerProperties and under the
	/// level-select InputManager. Both loops read this constant, so changing it changes both sets
	/// together.
	/// </summary>
	public const int Levels = 12;
	/// <summary>
	/// The only level whose config gets m_enabled false in BuildManagers; every other level from 1
	/// to Levels stays enabled.
	/// </summary>
	public const int DisabledLevel = 4;

	/// <summary>
	/// BuildManagers runs first because BuildCharacterSelection reads
	/// PlayerProperties.Instance.Heroes[0], and only BuildManagers fills Heroes.
	/// </summary>
	public static void Create()
	{
		BuildManagers();
		GameObject ui = Build.Child( null, "UI", typeof( GalateaSceneManager ) );
		GameObject intro = BuildIntro( ui );
		BuildMainMenu( ui );
		BuildCharacterSelection( ui );
		BuildLevelSelect( ui );
		BuildOptions( ui );
		BuildExtras( ui );
		// Screen<T> leaves every screen inactive, and only the intro is switched on here, so the
		// scene opens on it with all other screens hidden.
		intro.SetActive( true );
		// Hands the Status iterator to Program, so the printout can add this scene's extra lines.
		Program.SceneStatus = Status;
	}

	static void BuildManagers()
	{
		// The four manager components share one root object rather than a child each.
		GameObject managers = Build.Child( null, "Managers", typeof( GameApp ), typeof( ScoreManager ), typeof( LoadingLevelManager ), typeof( Galatea.UI.Input.UIControlMapping ) );
		PlayerProperties properties = Build.Child( managers, "PlayerProperties", typeof( PlayerProperties ) ).GetComponent<PlayerProperties>();
		// Index 0 (Jupiter initials) is the hero whose colour BuildCharacterSelection copies onto
		// player 1's background.
		properties.Heroes = new PlayerProperties.HeroProperties[] {
			new PlayerProperties.HeroProperties { m_characterInitialsKey = "Jupiter_Initials", m_characterColor = new Color( 1f, 0.85f, 0.1f ) },
			new PlayerProperties.HeroProperties { m_characterInitialsKey = "Galatea_Initials", m_characterColor = new Color( 0.9f, 0.3f, 0.6f ) } };
		for( int level = 1; level <= Levels; level++ )
		{
			// The "00" format gives two-digit names (level 7 becomes "Level07"), and
			// m_hardwareLevelName gets the same string.
			LevelConfig config = Build.Child( properties.gameObject, "Level" + level.ToString( "00" ), typeof( LevelConfig ) ).GetComponent<LevelConfig>();
			config.m_levelNumber = level;
			config.m_enabled = level != DisabledLevel;
			config.m_hardwareLevelName = "Level" + level.ToString( "00" );
			// Worked mapping: level 1 is Prologue, 2 to 4 are Chapter1, 5 to 9 are Chapter2, and
			// 10 to 12 are Chapter3. The disabled level 4 still gets Chapter1.
			config.m_loadingLevelType = level == 1 ? "Prologue" : level <= 4 ? "Chapter1" : level <= 9 ? "Chapter2" : "Chapter3";
		}
	}

	// ---- Widgets ----
	static T Screen<T>( GameObject parent, string name ) where T : Component
	{
		// The object is deactivated before the component is added. In Unity, Awake and OnEnable
		// then wait until activation, so every field the caller sets is in place before they run.
		GameObject go = Build.Child( parent, name );
		go.SetActive( false );
		return go.AddComponent<T>();
	}

	/// <summary>
	/// Same as Screen&lt;T&gt; but with no component. It is used for sub-screens that a manager
	/// field references and shows later.
	/// </summary>
	static GameObject Hidden( GameObject parent, string name )
	{
		GameObject go = Build.Child( parent, name );
		go.SetActive( false );
		return go;
	}

	// An NGUI button with its caption: a click sends function to target.
	static GameObject Button( GameObject parent, string name, GameObject target, string function, string caption )
	{
		// The caption sits on a UILabel on the button object itself. The click reaches target
		// through UIButtonMessage's function name, so the name must match a method on target
		// exactly.
		GameObject button = Build.Child( parent, name, typeof( UIButton ), typeof( UIButtonKeys ), typeof( UIButtonMessage ), typeof( UILabel ) );
		UIButtonMessage message = button.GetComponent<UIButtonMessage>();
		message.target = target;
		message.functionName = function;
		button.GetComponent<UILabel>().text = caption;
		return button;
	}

	// ---- Intro: the init screens shown one after the other, the EULA last ----
	static GameObject BuildIntro( GameObject ui )
	{
		InitManager init = Screen<InitManager>( ui, "Intro" );
		GameObject intro = init.gameObject;
		GameObject logos = Build.Child( intro, "Logos", typeof( UISprite ) );
		logos.GetComponent<UISprite>().spriteName = "Logo_Nickelodeon";
		// Parented under Logos, so the auto-save notice is shown and hidden together with the
		// logos screen.
		UILabel autoSave = Build.Label( logos, "AutoSave", "This game saves automatically. Do not turn the power off while the save icon is shown." );
		UILocalize localize = autoSave.gameObject.AddComponent<UILocalize>();
		localize.key = "Init_AutoSave";
		GameObject movie = Hidden( intro, "IntroMovie" );
		// The sprite name is the enum member's name, taken from its ToString.
		movie.AddComponent<UISprite>().spriteName = EMovieCutScenes.mv_Intro_EN.ToString();
		GameObject eula = Hidden( intro, "EULA" );
		eula.AddComponent<UIPanel>();
		Build.Label( eula, "Text", "END USER LICENSE AGREEMENT. By playing this game you accept its terms..." );

		// InitObject is a private nested type, so the array is created with that exact element
		// type. FieldInfo.SetValue in Build.Set rejects an object[] for a field of type
		// InitObject[].
		Type initObject = typeof( InitManager ).GetNestedType( "InitObject", BindingFlags.NonPublic );
		Array sequence = Array.CreateInstance( initObject, 3 );
		GameObject[] screens = { logos, movie, eula };
		// Paired with screens by index: logos 2, movie 3, EULA 20 ActiveTime, in the order
		// InitManager steps through them.
		float[] times = { 2f, 3f, 20f };
		for( int i = 0; i < screens.Length; i++ )
		{
			object step = Activator.CreateInstance( initObject );
			Build.Set( step, "ScreenObject", screens[ i ] );
			Build.Set( step, "ActiveTime", times[ i ] );
			sequence.SetValue( step, i );
		}
		// Private field names must match exactly; Build.Set throws ArgumentException when no field
		// of that name exists on the type or its bases.
		Build.Set( init, "m_initScreensSequence", sequence );
		Build.Set( init, "m_AutoSaveLocalizationTxt", localize );

		// The EULA screen reads the D-pad for its text and Back, which leaves the intro for the main menu.
		EULAMenuManager eulaScreen = intro.AddComponent<EULAMenuManager>();
		// The scroll view sits on the EULA object, whose local y is what Status prints as the EULA
		// text position.
		eulaScreen.m_scrollingText = eula.AddComponent<UIScrollView>();
		return intro;
	}

	// ---- Main menu and the confirmation it asks before a new game erases the saved progress ----
	static void BuildMainMenu( GameObject ui )
	{
		MainMenuManager menu = Screen<MainMenuManager>( ui, "MainMenu" );
		GameObject go = menu.gameObject;
		GameObject continueBtn = Button( go, "ContinueBtn", go, "OnClickBtnContinue", "Continue" );
		GameObject newGameBtn = Button( go, "NewGameBtn", go, "OnClickBtnNewGame", "New Game" );
		Button( go, "LevelSelectBtn", go, "OnClickBtnLevelSelect", "Level Select" );
		Button( go, "OptionsBtn", go, "OnClickBtnOptions", "Options" );
		Button( go, "ExtrasBtn", go, "OnClickBtnExtras", "Extras" );
		// The Continue button's UIButton and both UIKeyNavigation components are kept on the menu.
		// Status later reports them as disabled or skipped by the keys.
		menu.m_continueObjButton = continueBtn.GetComponent<UIButton>();
		menu.m_continueObjNavigation = continueBtn.AddComponent<UIKeyNavigation>();
		menu.m_newGameObjNavigation = newGameBtn.AddComponent<UIKeyNavigation>();

		// A sibling of MainMenu under the UI root, not its child, so it stays visible when the
		// menu object is hidden.
		ConfigurationGameDataMM confirmation = Screen<ConfigurationGameDataMM>( ui, "ConfirmationMessageGameDataMM" );
		// The message starts empty.
		confirmation.m_messageLabel = Build.Label( confirmation.gameObject, "Message", "" );
		// its target is the main menu, set by New Game before it shows the question
		Button( confirmation.gameObject, "btnContinue", null, "OnClickBtnNewGameConfirmation", "Continue" );
	}

	// ---- Character selection: player 1's hero, its background and its status panel ----
	static void BuildCharacterSelection( GameObject ui )
	{
		CharacterSelectionManager selection = Screen<CharacterSelectionManager>( ui, "CharacterSelection" );
		GameObject go = selection.gameObject;
		// Each field is a one-element array, because only player 1's slot is built.
		selection.m_characterSelectionBackground = new UISprite[] { Build.Sprite( go, "Player1Status", "PanelStatus" ) };
		selection.m_characterBackgroundForPlayer1 = new UISprite[] { Build.Sprite( go, "Player1Background", "Jupiter_BG" ) };
		// Status prints this colour as "player 1 colour".
		selection.m_characterBackgroundForPlayer1[ 0 ].color = PlayerProperties.Instance.Heroes[ 0 ].m_characterColor;
		selection.m_characterSpriteForPlayer = new UISprite[] { Build.Sprite( go, "Player1Character", "Jupiter" ) };
		selection.m_characterLogoForPlayer1 = Build.Sprite( go, "Player1Logo", "Logo_Player1" );
		selection.m_selectFlash = Build.Sprite( go, "SelectFlash", "" );
		selection.ScreenHandler = Build.Child( go, "Players", typeof( UIMulticharacterScreenHandler ) ).GetComponent<UIMulticharacterScreenHandler>();
	}

	// ---- Level selection: the current level's chapter, title and picture, the arrows, the levels (highest first) ----
	static void BuildLevelSelect( GameObject ui )
	{
		// The InputManager is made first so that it updates before the screen (the project's script execution order):
		// the screen's arrows then follow the level it selects on the same frame.
		InputManager input = Screen<InputManager>( null, "InputManager" );
		// LevelSelect is built after InputManager, and InputManager is then moved under it.
		// Activating the InputManager leaves it inactive in the hierarchy until LevelSelect itself
		// is shown.
		LevelSelectionManager select = Screen<LevelSelectionManager>( ui, "LevelSelect" );
		GameObject go = select.gameObject;
		input.transform.parent = go.transform;
		input.gameObject.SetActive( true );
		select.m_levelChapterName = Build.Label( go, "Chapter", "" );
		select.m_levelTitle = Build.Label( go, "Title", "" );
		select.m_levelPicture = Build.Sprite( go, "Picture", "" );
		// Private fields go through Build.Set, while public ones like m_levelTitle are assigned
		// directly.
		Build.Set( select, "m_pagesLabel", Build.Label( go, "Pages", "" ) );
		Build.Set( select, "m_memorabiliaLabel", Build.Label( go, "Memorabilia", "" ) );
		GameObject arrows = Build.Child( go, "Arrows" );
		Build.Sprite( arrows, "LevelSelect_LeftArrow", "Arrow_Left" );
		Build.Sprite( arrows, "LevelSelect_RightArrow", "Arrow_Right" );
		Build.Set( select, "m_arrows", arrows );
		// Counts down, so the children are ordered Level12 to Level01, the reverse of the
		// PlayerProperties set. These configs carry only m_levelNumber.
		for( int level = Levels; level >= 1; level-- )
		{
			Build.Child( input.gameObject, "Level" + level.ToString( "00" ), typeof( LevelConfig ) ).GetComponent<LevelConfig>().m_levelNumber = level;
		}
	}

	// ---- Options: the root buttons, the child screens beside them, the static parts under the camera ----
	static void BuildOptions( GameObject ui )
	{
		OptionsMenuManager options = Screen<OptionsMenuManager>( ui, "Options" );
		GameObject go = options.gameObject;
		// The root buttons share one parent, which is handed to the manager as m_rootButtons so
		// they can be handled as a group.
		GameObject root = Build.Child( go, "RootButtons" );
		Button( root, "ControlsBtn", go, "OnClickBtnControls", "Controls" );
		Button( root, "SoundBtn", go, "OnClickBtnSound", "Sound" );
		Button( root, "CheatsBtn", go, "OnClickBtnCheats", "Cheats" );
		Button( root, "CreditsBtn", go, "OnClickBtnCredits", "Credits" );
		Build.Set( options, "m_rootButtons", root );

		// Title, background and button icons go under "Camera" and are given to the manager as
		// GameObjects, not components.
		GameObject camera = Build.Child( go, "Camera" );
		Build.Set( options, "m_optionsTitle", Build.Label( camera, "Title", "Options" ).gameObject );
		Build.Set( options, "m_optionsBackground", Build.Sprite( camera, "Background", "Options_BG" ).gameObject );
		Build.Set( options, "m_selectGUIButton", Build.Sprite( camera, "SelectIcon", "Button_A" ).gameObject );
		Build.Set( options, "m_confirmationButtonIcon", Build.Sprite( camera, "ConfirmIcon", "Button_A_Confirm" ).gameObject );

		GameObject controls = Hidden( go, "Controls" );
		Build.Label( controls, "Text", "Move: Circle Pad   Jump: B   Attack: Y   Shoot: R   Pause: START" );
		// Each child screen's Back button targets the Options object itself, so every
		// GoBackToOptions call lands on OptionsMenuManager.
		Button( controls, "BackBtn", go, "GoBackToOptions", "Back" );
		Build.Set( options, "m_controlsScreen", controls );

		GameObject sound = Hidden( go, "Sound" );
		Build.Child( sound, "MusicVolume", typeof( UISlider ) );
		Build.Child( sound, "EffectsVolume", typeof( UISlider ) );
		Button( sound, "BackBtn", go, "GoBackToOptions", "Back" );
		Build.Set( options, "m_soundScreen", sound );

		GameObject cheats = Hidden( go, "Cheats" );
		Build.Label( cheats, "Text", "Enter a cheat code" );
		Button( cheats, "BackBtn", go, "GoBackToOptions", "Back" );
		Build.Set( options, "m_cheatsScreen", cheats );

		// Credits is a Screen under Options, so it starts inactive like the other child screens.
		CreditsMenuManager credits = Screen<CreditsMenuManager>( go, "Credits" );
		// The Back button has an empty caption; the cancel icon is shown by the sprite added to it
		// instead.
		GameObject cancel = Button( credits.gameObject, "BackBtn", go, "GoBackToOptions", "" );
		credits.m_cancelButtonSprite = cancel.AddComponent<UISprite>();
		credits.m_cancelButtonSprite.spriteName = "Button_B_Cancel";
		MovingPanels panels = Build.Child( credits.gameObject, "Panels", typeof( UIPanel ), typeof( MovingPanels ) ).GetComponent<MovingPanels>();
		GameObject scroll = Build.Child( panels.gameObject, "Scroll" );
		UILabel[] lines = new UILabel[ 4 ];
		for( int i = 0; i < lines.Length; i++ )
		{
			lines[ i ] = Build.Label( scroll, "Line" + ( i + 1 ), "" );
			lines[ i ].transform.localPosition = new Vector3( 0f, -30f * i, 0f );
		}
		string text = "SPONGEBOB SUPERHERO ADVENTURE - a Galatea game. Game design: the Galatea team. Programming: the BrinoMex crew. "
			+ "Art and animation: the Valtenex studio. Music and sound: the Bikini Bottom band. Quality assurance: the Krusty Krab "
			+ "testers. Localization: the Chum Bucket translators. Special thanks: everyone in Bikini Bottom. Thank you for playing!";
		Build.Set( panels, "m_disposablePanels", lines );
		Build.Set( panels, "m_panelsParent", scroll.transform );
		Build.Set( panels, "m_speed", 6f );
		// The panel height is the line count, 4, and stays tied to the array if its size changes.
		Build.Set( panels, "m_panelHeight", lines.Length );
		Build.Set( panels, "m_panelWidth", 24 );
		Build.Set( panels, "m_txtToMove", text );
		credits.m_movingPanels = panels;
		Build.Set( options, "m_creditsScreen", credits.gameObject );
	}

	// ---- Extras: achievements and memorabilia, each a grid of cells and the current cell shown large ----
	static void BuildExtras( GameObject ui )
	{
		ExtrasMenuManager extras = Screen<ExtrasMenuManager>( ui, "Extras" );
		GameObject go = extras.gameObject;
		GameObject root = Build.Child( go, "RootButtons" );
		Button( root, "AchievementsBtn", go, "OnClickBtnAchievements", "Achievements" );
		Button( root, "MemorabiliaBtn", go, "OnClickBtnMemorabilia", "Memorabilia" );
		// As in options, the root buttons' parent becomes m_rootButtons.
		Build.Set( extras, "m_rootButtons", root );
		Build.Label( Build.Child( go, "Camera" ), "Title", "Extras" );

		AccomplishmentsGUIManager achievements = Screen<AccomplishmentsGUIManager>( go, "Achievements" );
		GameObject a = achievements.gameObject;
		achievements.m_achievementIconSprite = Build.Sprite( a, "Medal", "" );
		achievements.m_achievementTitleLabel = Build.Label( a, "Title", "" );
		achievements.m_achievementDescriptionLabel = Build.Label( a, "Description", "" );
		achievements.m_achievementCounterLabel = Build.Label( a, "Counter", "" );
		achievements.m_leftArrow = Build.Sprite( a, "LeftArrow", "Arrow_Left" ).gameObject;
		achievements.m_rightArrow = Build.Sprite( a, "RightArrow", "Arrow_Right" ).gameObject;
		achievements.m_grid = Build.Child( a, "Grid", typeof( UIGrid ) );
		// Grid rows are 90 units apart.
		achievements.m_grid.GetComponent<UIGrid>().cellHeight = 90f;
		// One cell per achievement table entry. The name is one-based and the index zero-based, so
		// cell "ACH01" gets m_achievementIndex 0.
		for( int i = 0; i < SPAConfig.AchievementTable.Length; i++ )
		{
			GameObject cell = Build.Child( achievements.m_grid, "ACH" + ( i + 1 ).ToString( "00" ), typeof( AccomplishmentGUIConfig ) );
			cell.GetComponent<AccomplishmentGUIConfig>().m_achievementIndex = i;
			Build.Label( cell, "Title", "" );
			Build.Label( cell, "Description", "" );
			Build.Sprite( cell, "Icon", "" );
		}
		// Back targets the Extras object, which handles GoBackToExtras for both sub-screens.
		Button( a, "BackBtn", go, "GoBackToExtras", "Back" );
		Build.Set( extras, "m_achievementsScreen", a );

		MemorabiliaGUIManager memorabilia = Screen<MemorabiliaGUIManager>( go, "Memorabilia" );
		GameObject m = memorabilia.gameObject;
		memorabilia.m_memorabiliaName = Build.Label( m, "Name", "" );
		memorabilia.m_memorabiliaAmount = Build.Label( m, "Amount", "" );
		memorabilia.m_leftArrow = Build.Sprite( m, "LeftArrow", "Arrow_Left" ).gameObject;
		memorabilia.m_rightArrow = Build.Sprite( m, "RightArrow", "Arrow_Right" ).gameObject;
		// Cell spacing for the memorabilia grid.
		memorabilia.m_cellWidth = 160;
		memorabilia.m_grid = Build.Child( m, "Grid", typeof( UIGrid ) );
		// Twelve cells, fixed. One key, such as "Memorabilia_03", serves as the object name, the
		// localization key and the piece sprite name.
		for( int i = 1; i <= 12; i++ )
		{
			string key = "Memorabilia_" + i.ToString( "00" );
			MemorabiliaSelector cell = Build.Child( memorabilia.m_grid, key, typeof( MemorabiliaSelector ) ).GetComponent<MemorabiliaSelector>();
			cell.m_memorabiliaLocalizationKey = key;
			cell.m_lockedSprite = Build.Sprite( cell.gameObject, "Locked", "Memorabilia_Locked" ).gameObject;
			cell.m_memorabilia = Build.Sprite( cell.gameObject, "Piece", key ).gameObject;
		}
		Button( m, "BackBtn", go, "GoBackToExtras", "Back" );
		Build.Set( extras, "m_memorabiliaScreen", m );
	}

	// ---- What the printout adds: button states, scroll offsets, the hero's colour, the loading screen's level ----
	static IEnumerable<string> Status()
	{
		// Walks every object the engine holds and skips those not active in the hierarchy, so
		// hidden screens add no lines.
		foreach( GameObject go in Engine.Objects )
		{
			if( !go.activeInHierarchy )
			{
				continue;
			}
			UIButton button = go.GetComponent<UIButton>();
			UIKeyNavigation keys = go.GetComponent<UIKeyNavigation>();
			// A button can produce up to three lines, one for each check that holds.
			if( button != null && button.animationState == UIButton.State.Disabled )
			{
				yield return "button " + go.name + " disabled";
			}
			// Only an explicit false counts; objects without UIKeyNavigation are skipped.
			if( keys != null && keys.m_bActive == false )
			{
				yield return "button " + go.name + " skipped by the keys";
			}
			if( go.GetComponent<UIButtonKeys>() != null && go.GetComponent<UIButtonKeys>().selectedState )
			{
				yield return "button " + go.name + " selected";
			}
			if( go.name == "EULA" || go.name == "Scroll" )
			{
				// The "0" format with the invariant culture rounds to a whole number, so -12.6
				// prints as "-13".
				yield return go.name + " text at y " + go.transform.localPosition.y.ToString( "0", CultureInfo.InvariantCulture );
			}
			if( go.name == "Player1Background" )
			{
				yield return "player 1 colour " + go.GetComponent<UISprite>().color;
			}
			if( go.name == "Medal" )
			{
				yield return "medal colour " + go.GetComponent<UISprite>().color;
			}
		}
		// The loading screen line is added only when some level name is loaded.
		if( !string.IsNullOrEmpty( Application.loadedLevelName ) )
		{
			yield return "loading screen level type: " + LoadingLevelManager.GetInstance().m_levelType;
		}
	}
}
