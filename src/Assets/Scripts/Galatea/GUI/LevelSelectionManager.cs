/*
 * Runs the level selection screen. An OnLevelChange event sets the selected level and fills in its
 * chapter name, title and picture. The same event recomputes m_maxAvailableLevel by walking the
 * LevelConfig children of InputManager's transform and copying each child's enabled flag from
 * PlayerProperties. Left and Right step over disabled levels and pass the new level to
 * PlayerProperties. The arrow icons are updated every frame to match the selection. Select loads
 * ScoreManager's current level. Back only hides the screen in the pause menu, and otherwise also
 * returns to the main menu.
 */
using UnityEngine;
using Galatea.Input;

public class LevelSelectionManager : UIScreen 
{
	private const string c_chapter1LocalizationKey = "LevelSelect_Chapter01";
	private const string c_chapter2LocalizationKey = "LevelSelect_Chapter02";
	private const string c_chapter3LocalizationKey = "LevelSelect_Chapter03";
	private const string c_levelNamePartialLocKey = "LevelSelect_Level";

	public UILabel m_levelChapterName;
	public UILabel m_levelTitle;
	public UISprite m_levelPicture;
	[SerializeField] private UILabel m_pagesLabel;
	[SerializeField] private UILabel m_memorabiliaLabel;
	[SerializeField] private GameObject m_arrows;
	
	private int m_currentSelectedLevel;
	private int m_maxAvailableLevel;

	private void UpdateMemorabiliaAndScrapBookCounters()
	{
		m_pagesLabel.text = ScoreManager.Instance.GetUnlockedPages() + "/" + ScoreManager.Instance.GetTotalPages();
		m_memorabiliaLabel.text = ScoreManager.Instance.GetUnlockedMemorabilia() + "/" + ScoreManager.Instance.GetTotalMemorabilia();
	}
	
	// Use this for initialization
	protected override void Awake () 
	{
		base.Awake();
		// The event data for a level change is unboxed as an int level number.
		WorldEvents.AddListener( WorldEvents.OnLevelChange, (data) => OnLevelChange( (int)data) );
		WorldEvents.AddListener( WorldEvents.OnBtnSelect, (data) => OnSelectBtn() );
		WorldEvents.AddListener( WorldEvents.OnBtnBack, (data) => OnBackBtn() );
	}
	
	void Update () 
	{
		UpdateMemorabiliaAndScrapBookCounters();
		if( m_inputListener.IsButtonHeld( Button.Left, true ) )
		{
			// Left steps only above level 1, and Right steps only below m_maxAvailableLevel.
			if( m_currentSelectedLevel > 1 ) 
			{
				OnLeftArrowPressed();
			}
		}
		
		if( m_inputListener.IsButtonHeld ( Button.Right, true ) )
		{
			if( m_currentSelectedLevel < m_maxAvailableLevel ) 
			{
				OnRightArrowPressed();
			}
		}
		
		// At level 1 only the right arrow shows, at the maximum only the left, and in between
		// both. If level 1 is also the maximum, the first branch wins and the right arrow shows.
		if( m_currentSelectedLevel == 1)
		{
			m_arrows.transform.FindChild( "LevelSelect_LeftArrow" ).gameObject.SetActive( false );
			m_arrows.transform.FindChild( "LevelSelect_RightArrow" ).gameObject.SetActive( true );
		}
		else if( m_currentSelectedLevel == m_maxAvailableLevel )
		{
			m_arrows.transform.FindChild( "LevelSelect_LeftArrow" ).gameObject.SetActive( true );
			m_arrows.transform.FindChild( "LevelSelect_RightArrow" ).gameObject.SetActive( false );
		}
		else if( ( m_currentSelectedLevel > 1) && ( m_currentSelectedLevel < m_maxAvailableLevel ) )
		{
			m_arrows.transform.FindChild( "LevelSelect_LeftArrow" ).gameObject.SetActive( true );
			m_arrows.transform.FindChild( "LevelSelect_RightArrow" ).gameObject.SetActive( true );
		}
	}
	
	public void OnLeftArrowPressed()
	{
		m_currentSelectedLevel--;
		// Disabled levels are skipped: moving left from 5 when 4 is disabled lands on 3.
		while( PlayerProperties.Instance.GetLevelConfig( m_currentSelectedLevel ).m_enabled == false )
		{
			m_currentSelectedLevel--;
		}
		PlayerProperties.Instance.SetCurrentLevel( m_currentSelectedLevel );
	}
	
	public void OnRightArrowPressed()
	{
		m_currentSelectedLevel++;
		while( PlayerProperties.Instance.GetLevelConfig( m_currentSelectedLevel ).m_enabled == false )
		{
			m_currentSelectedLevel++;
		}
		PlayerProperties.Instance.SetCurrentLevel( m_currentSelectedLevel );
	}
	
	private void OnLevelChange( int newLevel )
	{
		LevelConfig currentLevelConfig = PlayerProperties.Instance.GetLevelConfig( newLevel );
		
		m_currentSelectedLevel = newLevel;
		
		// Chapters: levels 1 to 4 are chapter 1, 5 to 9 chapter 2, and 10 to 12 chapter 3. Any
		// other number keeps the previous chapter text.
		if( newLevel >= 1 && newLevel <= 4 )
		{
			m_levelChapterName.text = GalateaSceneManager.Instance.GetFromLocalization( c_chapter1LocalizationKey );
		}
		else if( newLevel >= 5 && newLevel <= 9 )
		{
			m_levelChapterName.text = GalateaSceneManager.Instance.GetFromLocalization( c_chapter2LocalizationKey );
		}
		else if( newLevel >= 10 && newLevel <= 12 )
		{
			m_levelChapterName.text = GalateaSceneManager.Instance.GetFromLocalization( c_chapter3LocalizationKey );
		}

		if( newLevel == 1 )
		{
			m_levelChapterName.text = GalateaSceneManager.Instance.GetFromLocalization( "Prologue_Title" );
			m_levelTitle.text = GalateaSceneManager.Instance.GetFromLocalization( "Prologue_Subtitle" );
		}
		else
		{
			// The title key uses the level number minus one, so level 3 reads
			// "LevelSelect_Level2".
			m_levelTitle.text = GalateaSceneManager.Instance.GetFromLocalization( c_levelNamePartialLocKey + ( newLevel - 1 ) );
		}

		LevelConfig currentLevel;
		// m_maxAvailableLevel is set only once: to the number of the first child, in sibling
		// order, that is either the selected level or enabled. Later children do not change it.
		m_maxAvailableLevel = 0;
		foreach( Transform child in InputManager.GetTransform() )
		{
			currentLevel = child.GetComponent<LevelConfig>();
			currentLevel.m_enabled = PlayerProperties.Instance.GetLevelConfig( currentLevel.m_levelNumber ).m_enabled;
			if( currentLevel.m_levelNumber == newLevel )
			{
				if( m_maxAvailableLevel == 0 ) m_maxAvailableLevel = newLevel;
				m_levelPicture.spriteName = currentLevelConfig.m_hardwareLevelName;
				// For the child that matches, the title is set again: levels 5 to 12 use their own
				// number, so 7 gives "LevelSelect_Level7"; every other level uses its number minus
				// one.
				if( newLevel >= 5 && newLevel <= 9 )
				{
					m_levelTitle.text = GalateaSceneManager.Instance.GetFromLocalization( c_levelNamePartialLocKey + ( newLevel ) );
				}
				else if( newLevel >= 10 && newLevel <= 12 )
				{
					m_levelTitle.text = GalateaSceneManager.Instance.GetFromLocalization( c_levelNamePartialLocKey + ( newLevel ) );
				}
				else
				{
					m_levelTitle.text = GalateaSceneManager.Instance.GetFromLocalization( c_levelNamePartialLocKey + ( newLevel - 1 ) );
				}
			}
			else
			{
				if ( currentLevel.m_enabled == true )
				{
					if ( m_maxAvailableLevel == 0 )
					{
						m_maxAvailableLevel = currentLevel.m_levelNumber;;
					}
				}
			}
		}
	}
	
	private void OnSelectBtn()
	{
		// Loads ScoreManager's CurrentLevel, not m_currentSelectedLevel.
		LevelConfig currentLevelConfig = PlayerProperties.Instance.GetLevelConfig( ScoreManager.Instance.CurrentLevel );
		LoadingLevelManager.GetInstance().SetLevelState( currentLevelConfig.m_loadingLevelType, EPlayerType.Unknown, currentLevelConfig.m_fbxGeometry );
		GalateaSceneManager.Instance.LoadScene( ScoreManager.Instance.CurrentLevel == 1 ? "TutorialLevel" : "Loading" );
		GalateaSceneManager.Instance.HideUIScreen( this.gameObject );
	}
	
	private void OnBackBtn()
	{
		// From the pause menu only this screen is hidden; anywhere else the main menu is also
		// shown.
		if( GameApp.GetInstance().m_gameState == EGameState.Game_PauseMenu )
		{
			GalateaSceneManager.Instance.HideUIScreen ( this.gameObject );
		}
		else
		{
			GalateaSceneManager.Instance.HideUIScreen( this.gameObject );
			GalateaSceneManager.Instance.ShowUIScreen( "MainMenu" );
		}
	}
}
