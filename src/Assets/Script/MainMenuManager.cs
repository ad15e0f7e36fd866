/*
 * Runs the main menu. Each frame it sets whether New Game or Continue can be navigated to, based
 * on whether ScoreManager's current level is accomplished and whether it is the last level. Button
 * and input handlers either switch to another UI screen or load a level. Both level-loading paths
 * do the same three steps: fetch the LevelConfig for ScoreManager's current level, pass its
 * loading type and geometry to LoadingLevelManager, then load "TutorialLevel" for level 1 or
 * "Loading" for any other level. When a level is already accomplished, New Game first opens a
 * confirmation screen.
 */
using UnityEngine;
using Galatea.Mechanics;

public class MainMenuManager : UIScreen 
{
	public UIKeyNavigation m_newGameObjNavigation;
	public UIKeyNavigation m_continueObjNavigation;
	public UIButton m_continueObjButton;

	private bool m_areButtonsReady;

	// Use this for initialization
	void Start () 
	{
		// Loads the language file for the current language before any localized menu text is
		// needed.
		GalateaSceneManager.Instance.LoadLanguageFile( GalateaSceneManager.Instance.CurrentLanguage);

		m_areButtonsReady = true;
	}
	
	// Update is called once per frame
	void Update () 
	{
		UpdateGameFlowButtonStatus();

		// Select opens character selection. m_areButtonsReady blocks it from firing again until 28
		// frames later, and that delay runs as a coroutine on the scene manager rather than on
		// this screen, which has just been hidden.
		if( m_inputListener.IsButtonHeld( Galatea.Input.Button.Select ) && m_areButtonsReady)
		{
			GalateaSceneManager.Instance.HideUIScreen( this.gameObject );
			HideButtons();
			GalateaSceneManager.Instance.ShowUIScreen( "CharacterSelection" );
			m_areButtonsReady = false;
			GalateaSceneManager.Instance.StartCoroutine( GalateaUtils.ExecuteAfterFrames( 28, () => {
				m_areButtonsReady = true;
			} ) );
		}

		// Pause acts the same as clicking New Game.
		if( m_inputListener.IsButtonHeld( Galatea.Input.Button.Pause, true ) )
		{
			OnClickBtnNewGame();
		}
	}

	private void UpdateGameFlowButtonStatus()
	{
		// There are three states. If the level is accomplished and it is the last level, both are
		// off. If it is accomplished but not the last, only Continue is on. If it is not
		// accomplished, only New Game is on.
		if( ScoreManager.Instance.GetCurrentLevelAccomplished() )
		{
			if( ScoreManager.Instance.CurrentLevelIsLastLevel() )
			{
				m_newGameObjNavigation.m_bActive = false;
				m_continueObjButton.animationState = UIButton.State.Disabled;
				m_continueObjNavigation.m_bActive = false;
			}
			else
			{
				m_newGameObjNavigation.m_bActive = false;
				m_continueObjButton.animationState = UIButton.State.Normal;
				m_continueObjNavigation.m_bActive = true;
			}
		}
		else
		{
			m_newGameObjNavigation.m_bActive = true;
			m_continueObjButton.animationState = UIButton.State.Disabled;
			m_continueObjNavigation.m_bActive = false;
		}
	}

	public void OnClickBtnContinue()
	{
		// Continue resumes ScoreManager's current level without resetting any saved data.
		LevelConfig currentLevelConfig = PlayerProperties.Instance.GetLevelConfig( ScoreManager.Instance.CurrentLevel );
		LoadingLevelManager.GetInstance().SetLevelState( currentLevelConfig.m_loadingLevelType, EPlayerType.Unknown, currentLevelConfig.m_fbxGeometry );
		// Level 1 opens the tutorial scene directly; every other level goes through the loading
		// scene.
		GalateaSceneManager.Instance.LoadScene( ScoreManager.Instance.CurrentLevel == 1 ? "TutorialLevel" : "Loading" );
	}
	
	public void OnClickBtnNewGame()
	{
		if(ScoreManager.Instance.GetCurrentLevelAccomplished() == false)
		{
			StartGame();
		}
		else
		{
			// When progress exists, New Game shows a confirmation dialog. Its continue button's
			// message target is set to this menu, and its text is set from the localized new-game
			// dialog string.
			GameApp.GetInstance().SetCurrentState( EGameState.Game_DeleteDataAlert );
			UIScreen configScreen = GalateaSceneManager.Instance.GetUIScreen( "ConfirmationMessageGameDataMM" );
			configScreen.transform.FindChild( "btnContinue" ).GetComponent<UIButtonMessage>().target = gameObject;
			configScreen.GetComponent<ConfigurationGameDataMM>().m_messageString = GalateaSceneManager.Instance.GetFromLocalization("Menu_Main_DialogNewGame");
			GalateaSceneManager.Instance.ShowUIScreenWithExitingOne( "ConfirmationMessageGameDataMM" );
		}
	}

	private void OnClickBtnNewGameConfirmation( GameObject go )
	{
		// The GameObject argument is ignored; confirming simply starts a fresh game.
		StartGame();
	}
	
	private void StartGame()
	{
		// Game data is reset first, so the CurrentLevel read on the next lines is the value after
		// the reset.
		ScoreManager.Instance.ResetGameData();
		LevelConfig currentLevelConfig = PlayerProperties.Instance.GetLevelConfig( ScoreManager.Instance.CurrentLevel );
		LoadingLevelManager.GetInstance().SetLevelState( currentLevelConfig.m_loadingLevelType, EPlayerType.Unknown, currentLevelConfig.m_fbxGeometry );
		// Button mapping goes back to 0 before the level loads.
		Galatea.UI.Input.UIControlMapping.Instance.ButtonMapping = 0;
		GalateaSceneManager.Instance.LoadScene( ScoreManager.Instance.CurrentLevel == 1 ? "TutorialLevel" : "Loading" );
	}
	
	public void OnClickBtnLevelSelect()
	{
		GalateaSceneManager.Instance.HideUIScreen( this.gameObject );
		GalateaSceneManager.Instance.ShowUIScreen( "LevelSelect" );
	}
	
	public void OnClickBtnOptions()
	{
		GalateaSceneManager.Instance.HideUIScreen( this.gameObject );
		GalateaSceneManager.Instance.ShowUIScreen( "Options" );
	}
	
	public void OnClickBtnExtras()
	{
		GalateaSceneManager.Instance.HideUIScreen( this.gameObject );
		GalateaSceneManager.Instance.ShowUIScreen( "Extras" );
	}
}
