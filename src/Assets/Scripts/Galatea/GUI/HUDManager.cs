/*
 * Controls the in-game HUD for each player slot. Per-slot widget arrays are indexed by playerSlot,
 * and world events for pickups, health and energy are routed to the update methods. Most visual
 * changes go through ChangeAnimationState, which cross-fades the slot's HUD Animation only when
 * GameSettingsManager reports animated HUD as on; otherwise the call does nothing. For health, the
 * fraction of the maximum selects a bar animation. For energy, reaching the maximum activates the
 * superpower display. It also formats the puzzle timer, updates the pause menu's collection
 * counters, and shows the achievement root object.
 */
using UnityEngine;

public partial class HUDManager : MonoSingleton<HUDManager> 
{
	private const string verticalAxis = "VerticalAxis_";
	private const string horizontalAxis = "HorizontalAxis_";

	
	[SerializeField] private PauseMenu m_pauseMenuConfig;

	/// <summary>
	/// Each per-slot array is indexed by playerSlot, so their lengths must cover every slot that is
	/// used.
	/// </summary>
	[SerializeField] private GameObject[] m_playersJoinMsg;
	
	[SerializeField] private GameObject[] m_playersSelectObj;
	[SerializeField] private UISprite[] m_playersSelectCharacterSprite;
	
	[SerializeField] private GameObject[] m_playersHUDObj;
	[SerializeField] private UISprite[] m_playersCharacterSprite;
	[SerializeField] private UISlider[] m_playersHealthBar;
	[SerializeField] private UISprite[] m_playersEnergyBar;
	[SerializeField] private UILabel[] m_playersCoins;
	[SerializeField] private UILabel[] m_playersAmmo;
	[SerializeField] private GameObject[] m_playersAmmoRootObj;
	[SerializeField] private UISprite[] m_playersSuperpower;
	
	[SerializeField] private GameObject[] m_playersConsumableWeapon;
	[SerializeField] private UISprite[] m_playersConsumableWeaponTimer;
	
	public GameObject LevelCompleteMessage;
	
	[SerializeField] private GameObject m_puzzleTimerObject;

	[SerializeField] private UILabel m_tutorialLabel;
	[SerializeField] private GameObject m_tutorialContainer;
	
	[SerializeField] private UISprite m_bossHealthBar;
	[SerializeField] private GameObject m_bossHealthGO;

	private int m_pausePlayedId;
	private UILabel m_puzzleTimerLabel;

	public AnimationClip m_burgerAnim;
	public AnimationClip m_coinsAnim;
	public AnimationClip m_lowLifeAnim;
	public AnimationClip m_superPowerAnim;
	public AnimationClip m_criticalAnim;

	[SerializeField] private GameObject m_debugStatsGO;

	/// <summary>
	/// These references are looked up by child name in EnablePlayerHUD, not assigned in the
	/// inspector.
	/// </summary>
	private HardcodedHud optimizedLowerHud;
	private HardcodedUpperHud optimizedUpperHud;

	private Animation lowerHudAnimationComponent;
	private Animation upperHudAnimationComponent;
	
	[SerializeField] private GameObject m_achievementRootObj;
	[SerializeField] private float m_achievementTime;
	
	void Awake()
	{
		base.Awake();

		// Both slots show the shared ScoreManager coin total with an offset: -1 for a normal
		// pickup and -5 for a bonus pickup. With Coins at 20, a bonus pickup shows "x15".
		WorldEvents.AddListener( WorldEvents.OnCollectablePickUp, ( data ) => {
			UpdatePlayerCoins( ScoreManager.Instance.Coins - 1, 0 );
			UpdatePlayerCoins( ScoreManager.Instance.Coins - 1, 1 );
		} );

		WorldEvents.AddListener( WorldEvents.OnCollectableBonusPickUp, ( data ) => {
			UpdatePlayerCoins( ScoreManager.Instance.Coins - 5, 0 );
			UpdatePlayerCoins( ScoreManager.Instance.Coins - 5, 1 );
		} );

		WorldEvents.AddListener( WorldEvents.OnStatChange, ( data ) => {
			// The event data is an object array: [0] is the player slot as an int, [1] the new
			// amount and [2] the maximum as floats. Unboxing throws InvalidCastException if the
			// boxed types differ.
			object[] parameters = ( object[] )data;
			UpdateStatAmount( ECharacterStatType.Health, ( float )parameters[ 1 ], ( float )parameters[ 2 ], ( int )parameters[ 0 ] );
		} );

		WorldEvents.AddListener( WorldEvents.OnEnergyChange, ( data ) => {
			object[] parameters = ( object[] )data;
			UpdateStatAmount( ECharacterStatType.Energy, ( float )parameters[ 1 ], ( float )parameters[ 2 ], ( int )parameters[ 0 ] );
		} );
	}
	
	private void UpdateHealth( float newAmount, float maxAmount, int playerSlot )
	{
		// The slider takes the fraction of the maximum, so 30 out of 120 gives 0.25.
		m_playersHealthBar[playerSlot].sliderValue = ( newAmount / maxAmount );
	}
	
	private void UpdateEnergy( float newAmount, float maxAmount, int playerSlot)
	{
		m_playersEnergyBar[playerSlot].fillAmount = ( newAmount / maxAmount );

		// Uses exact float equality, so the amount must equal the maximum exactly. The superpower
		// display is not triggered while a "WaitAndActivateSuperpowerGUI" Invoke is pending.
		if( newAmount == maxAmount &&	 IsInvoking( "WaitAndActivateSuperpowerGUI" ) == false)
		{
			ActivateSuperpowerGUI( playerSlot );
		}
	}
	
	public void EnablePlayerJoinMsg( bool bEnable, int playerSlot )
	{
		m_playersJoinMsg[ playerSlot ].SetActive( bEnable );
	}
	
	// Use this function to change GUI from Select Character to actual HUD
	public void EnablePlayerHUD( bool bEnable, int playerSlot )
	{
		// activate HUD
		m_playersHUDObj[ playerSlot ].SetActive( bEnable );
		
		// The slot's Animation component is enabled only when animated HUD is on.
		if( m_playersHUDObj[playerSlot].GetComponent<Animation>() != null )
		       m_playersHUDObj[playerSlot].GetComponent<Animation>().enabled = GameSettingsManager.GetAnimatedHUD();
		
		// deactivate SELECT
		m_playersSelectObj[ playerSlot ].SetActive( false );
		
		if(GameSettingsManager.GetAnimatedHUD())
		{
			m_playersHUDObj[ playerSlot ].animation.Play();
		}
		else
		{		
			ChangeAnimationState( false, "UI_SuperpowerAnim", playerSlot );
		}
		
			// The two optimized HUD children are found by name on every call, and their renderers
			// are shown only with animated HUD.
			optimizedLowerHud = transform.FindChild( "OptimizedLowerHud" ).GetComponent<HardcodedHud>();
			optimizedUpperHud = transform.FindChild( "OptimizedUpperHud" ).GetComponent<HardcodedUpperHud>();

			lowerHudAnimationComponent = optimizedLowerHud.GetComponent<Animation>();
			upperHudAnimationComponent = optimizedUpperHud.GetComponent<Animation>();

			optimizedLowerHud.renderer.enabled = GameSettingsManager.GetAnimatedHUD();
			optimizedUpperHud.renderer.enabled = GameSettingsManager.GetAnimatedHUD();
			
			if(GameSettingsManager.GetAnimatedHUD())
			{
				lowerHudAnimationComponent.Play();
				upperHudAnimationComponent.Play();
			}
			else
			{
				ChangeAnimationState( false, "OptimizedLowerHudAnim", 0 );
				ChangeAnimationState( false, "OptimizedUpperHudAnim", 0 );
			}
	}
	
	/// <summary>
	/// Deactivates the object and then, by recursion, every descendant below it.
	/// </summary>
	private void DeactivateAllNotLabel( GameObject obj )
	{
		obj.SetActive( false );
		// This addition is to really disable the labels, not just hiding them
		foreach( Transform child in obj.transform )
		{
			DeactivateAllNotLabel( child.gameObject );
		}
	}


	public void ShowPlayerIcon( EPlayerType characterType, EPlayerMode playerMode, int playerSlot )
	{
		// set Character SELECT icon
		m_playersSelectCharacterSprite[ playerSlot ].spriteName = PlayerProperties.Instance.Heroes[ (int)characterType ].m_characterInitialsKey.Split( '_' )[0];
		// set Character HUD icon
		m_playersCharacterSprite[ playerSlot ].spriteName = PlayerProperties.Instance.Heroes[ (int)characterType ].m_characterInitialsKey.Split( '_' )[0];
		
		// The clip name is a localized string plus "_Anim", chosen by character type and, for one
		// character, by player mode.
		if( characterType == EPlayerType.Jupiter )
		{
			if( GameSettingsManager.GetAnimatedHUD() )
			{
				ChangeAnimationState( true, GalateaSceneManager.Instance.GetFromLocalization( "Galatea_Jupiter" )+"_Anim", playerSlot );
			}
			else
			{
				ChangeAnimationState( false, GalateaSceneManager.Instance.GetFromLocalization( "Galatea_Jupiter" ) + "_Anim", playerSlot );
			}
		}
		else if( characterType == EPlayerType.Galatea )
		{
			if( playerMode == EPlayerMode.Human )
			{
				if( GameSettingsManager.GetAnimatedHUD() )
				{
					ChangeAnimationState( true, GalateaSceneManager.Instance.GetFromLocalization( "Galatea_GalateaHero" ) + "_Anim", playerSlot );
				}
				else
				{
					ChangeAnimationState( false, GalateaSceneManager.Instance.GetFromLocalization( "Galatea_GalateaHero" ) + "_Anim" , playerSlot );
				}
			}
			else
			{
				if( GameSettingsManager.GetAnimatedHUD() )
				{
					ChangeAnimationState( true, GalateaSceneManager.Instance.GetFromLocalization( "Galatea_GalateaHuman" ) + "_Anim" , playerSlot );
				}
				else
				{
					ChangeAnimationState( false, GalateaSceneManager.Instance.GetFromLocalization( "Galatea_GalateaHuman" ) + "_Anim" , playerSlot );
				}
			}
		}
	}
	
	public void UpdateStatAmount( ECharacterStatType type, float newAmount, float maxAmount, int playerSlot )
	{
		switch ( type )
		{
		case ECharacterStatType.Health:
			UpdateHealth( newAmount, maxAmount, playerSlot );

			// Health bands, shown for a maximum of 100: 0 plays death and flash; up to 20 plays
			// low plus the critical message; above 20 up to 60 plays medium; above 60 plays high.
			// The checks run in order, so exactly 20 counts as low.
			if( newAmount == 0 )
			{
				ChangeAnimationState( true, GalateaSceneManager.Instance.GetFromLocalization( "UI_HealthBar_Death" ), playerSlot );
				ChangeAnimationState( true, GalateaSceneManager.Instance.GetFromLocalization( "UI_HealthFlashAnim" ), playerSlot );
			}
			else if( newAmount <= ( maxAmount * 0.2f ) )
			{
				ChangeAnimationState( true, GalateaSceneManager.Instance.GetFromLocalization( "UI_HealthBar_LowAnim" ), playerSlot );
				ChangeAnimationState( true, GalateaSceneManager.Instance.GetFromLocalization( "UI_CriticalMessageAnim" ), playerSlot );
			}
			else if( newAmount >= ( maxAmount * 0.2f ) && newAmount <= ( maxAmount * 0.6f ) )
			{
				ChangeAnimationState( true, GalateaSceneManager.Instance.GetFromLocalization( "UI_HealthBar_MediumAnim" ), playerSlot );
				ChangeAnimationState( false, GalateaSceneManager.Instance.GetFromLocalization( "UI_CriticalMessageAnim" ), playerSlot );
			}
			else if( newAmount > ( maxAmount * 0.6f ) )
			{
				ChangeAnimationState( true, GalateaSceneManager.Instance.GetFromLocalization( "UI_HealthBar_HighAnim" ), playerSlot );
				ChangeAnimationState( false, GalateaSceneManager.Instance.GetFromLocalization( "UI_CriticalMessageAnim" ), playerSlot );
			}

			break;
		case ECharacterStatType.Energy:
			UpdateEnergy( newAmount, maxAmount, playerSlot );
			break;
		}
	}

	public void UpdatePlayerCoins( int newAmount, int playerSlot )
	{
		// The label shows the amount with an "x" prefix, and the burger animation plays.
		m_playersCoins[playerSlot].text = "x" + newAmount.ToString();
		ChangeAnimationState( true, GalateaSceneManager.Instance.GetFromLocalization( "UI_BurgerAnim" ), playerSlot );
	}
	
	public void UpdateCurrentWeaponAmmoAmount( Player player, int playerSlot )
	{
		// The label shows the clip count left in the current weapon, or "--" when ammo is
		// infinite.
		if( player.HasInfiniteAmmo() == false )
		{
			m_playersAmmo[ playerSlot ].text = ( (Galatea.Mechanics.WeaponCharacteristics)player.m_clipContainer.GetCurrentWeapon().GetCharacteristics() ).GetClipLeft().ToString();
		}
		else
		{
			m_playersAmmo[ playerSlot ].text = "--";
		}
	}
	
	public void SwitchRangeWeaponIcon( EPlayerType characterType, EPlayerMode playerMode, int playerSlot )
	{
		// All ammo icons under Info/Frame_Info/Ammo_Weapon_Info are hidden, then only the icon for
		// this character and mode is shown again.
		foreach( Transform child in m_playersHUDObj[playerSlot].transform.Find("Info").transform.Find("Frame_Info").transform.Find("Ammo_Weapon_Info") )
		{
			child.gameObject.SetActive( false );
		}
		
		if( characterType == EPlayerType.Jupiter )
		{
			m_playersHUDObj[playerSlot].transform.FindChild("Info").transform.FindChild("Frame_Info").transform.FindChild("Ammo_Weapon_Info").transform.FindChild("Jupiter_Ammo").gameObject.SetActive( true );
		}
		else if( characterType == EPlayerType.Galatea)
		{
			if( playerMode == EPlayerMode.Human)
			{
				m_playersHUDObj[playerSlot].transform.FindChild("Info").transform.FindChild("Frame_Info").transform.FindChild("Ammo_Weapon_Info").transform.FindChild("GalateaHero_Ammo").gameObject.SetActive( true );
			}
			else
			{
				m_playersHUDObj[playerSlot].transform.FindChild("Info").transform.FindChild("Frame_Info").transform.FindChild("Ammo_Weapon_Info").transform.FindChild("GalateaHuman_Ammo").gameObject.SetActive( true );
			}
		}
	}
	
	public void EnableConsumableWeapon( bool bEnable, int playerSlot )
	{
		m_playersConsumableWeapon[playerSlot].SetActive(bEnable);
	}
	
	public void UpdateConsumableWeapon( float currentConsumedTime, float maxTimeToConsume, int playerSlot )
	{
		// The fill counts down: with 3 of 10 seconds used it is 0.7.
		m_playersConsumableWeaponTimer[playerSlot].fillAmount = 1-(currentConsumedTime/maxTimeToConsume);
	}
	
	public void EnableBossHealthBar( bool bEnable )
	{
		m_bossHealthGO.SetActive( bEnable );
	}
	
	public void UpdateBossHealth( float newAmount, float maxAmount )
	{
		// The fill is the boss's fraction of its maximum health.
		m_bossHealthBar.fillAmount =  newAmount / maxAmount;
	}
	
	public void ShowPuzzleTimer( bool enable ) 
	{
		// The label is cached here, so ShowPuzzleTimer must run before UpdatePuzzleTimer.
		m_puzzleTimerLabel = m_puzzleTimerObject.GetComponent<UILabel>();
		
		if( enable ) 
		{
			m_puzzleTimerObject.SetActive( true );
		}
		else 
		{
			m_puzzleTimerObject.SetActive( false );
		}
	}
	
	public void UpdatePuzzleTimer( float time ) 
	{
		// Formats the time as mm:ss with zero padding: 125.7 seconds gives 2 minutes and 5
		// seconds, shown as "02:05".
		int minutes = ( int ) ( time / 60 );
		int remainder = ( int ) ( time % 60 );
		string minutesString=""+minutes;
		string remainderString="";
		if(remainder<10)
			remainderString="0"+remainder;
		else remainderString=""+remainder;
		if(minutes<10)
		{
			minutesString = "0"+minutes;
		}
		m_puzzleTimerLabel.text = ""+minutesString+":"+remainderString;
	}

	private void ChangeAnimationState( bool animate, string animationName, int playerSlot ) 
	{
		if( GameSettingsManager.GetAnimatedHUD() )
		{
			if( animate )
			{
				m_playersHUDObj[playerSlot].GetComponent<Animation>().CrossFade( animationName );
			}
			else
			{
				// Turning a state off cross-fades to a clip named "Nothing".
				m_playersHUDObj[playerSlot].GetComponent<Animation>().CrossFade( "Nothing" );
			}
		}
	}

	public void UpdateMemorabiliaUICounter()
	{
		// Both counters are written as "unlocked/total".
		m_pauseMenuConfig.m_currentPagesLbl.text = ScoreManager.Instance.GetUnlockedPages() + "/" + ScoreManager.Instance.GetTotalPages();
		m_pauseMenuConfig.m_currentMemorabiliaLbl.text = ScoreManager.Instance.GetUnlockedMemorabilia() + "/" + ScoreManager.Instance.GetTotalMemorabilia();
	}
	
	public void UpdatePagesUICounter()
	{
		m_pauseMenuConfig.m_currentPagesLbl.text = ScoreManager.Instance.GetUnlockedPages() + "/" + ScoreManager.Instance.GetTotalPages();
	}

	public void ShowAchievementMessage( string achName )
	{
		string iconName = SPAConfig.GetAchievementConfig( achName ).m_spriteAchvString;
		if( iconName != "" ) {
			m_achievementRootObj.SetActive( true );
			StartCoroutine( WaitAndHideAchievementMessage() );
		}
	}


	/// <summary>
	/// Groups the pause menu widget references so they serialize together in the inspector.
	/// </summary>
	[System.Serializable]
	private class PauseMenu{
		public GameObject m_pauseMenuRootObj;
		public GameObject m_pauseMenuRootBottomScreenObj;
		public UILabel m_currentPagesLbl;
		public UILabel m_currentMemorabiliaLbl;
		public UILabel m_pauseCoinsLabel;
		public UILabel m_pauseBurgersLabel;
		public UISlider m_pauseHealthBar;
		public UISprite m_pauseEnergyBar;
	}
}
