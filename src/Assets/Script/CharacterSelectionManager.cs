/*
 * Runs a two-slot character selection screen through callbacks that the screen handler raises:
 * cycling a slot's hero, changing a slot's ready state, finishing, and going back. The hero chosen
 * for each slot is kept in one small index array, which both the change callback and the ready
 * callback read to pick sprite names and colours from the hero list in PlayerProperties. Finishing
 * waits 30 frames, then hides this screen and loads the prologue cut scene.
 */
using UnityEngine;
using Galatea.Input;

public class CharacterSelectionManager : UIScreen 
{
	public UISprite[] m_characterSpriteForPlayer;
	public UISprite m_characterLogoForPlayer1;
	public UISprite[] m_characterBackgroundForPlayer1;
	public UISprite[] m_characterSelectionBackground;
	public UISprite	m_selectFlash;

	public UIMulticharacterScreenHandler ScreenHandler;

	private int [] m_charactersSelected;

	private bool m_characterSelectionConfirmed;

	protected override void Awake()
	{
		base.Awake();
		// Two slots: slot 0 starts on hero 0 and slot 1 on hero 1, so the players begin on
		// different heroes.
		m_charactersSelected = new int[2];

		m_charactersSelected[ 0 ] = 0;
		m_charactersSelected[ 1 ] = 1;

		// These delegates are assigned, not added, so they replace any handlers set on the screen
		// handler before.
		ScreenHandler.OnCharacterChange = OnCharacterChange;
		ScreenHandler.OnSelectionStateUpdate = OnSelectionStateUpdate;
		ScreenHandler.OnCharacterSelectionDone = OnCharacterSelectionDone;
		ScreenHandler.OnBackPressed = OnBackBtn;
	}

	void Update()
	{
		if( m_characterSelectionConfirmed )
		{
			// After any hero change the flash fades by 0.01 alpha per frame, so it takes about 100
			// frames to go from 1 to 0.
			m_selectFlash.alpha -= 0.01f;
		}
	}

	void OnCharacterChange( int playerSlot, int characterChange )
	{
		m_selectFlash.spriteName = "Screen_CharacterFlash_0" + (playerSlot + 1);
		m_selectFlash.alpha = 1.0f;
		m_characterSelectionConfirmed = true;

		// The index wraps at both ends: with 3 heroes, +1 from 2 gives 3 and resets to 0, and -1
		// from 0 gives -1 and becomes 2.
		m_charactersSelected[ playerSlot ] += characterChange;
		if( m_charactersSelected[ playerSlot ] >= PlayerProperties.Instance.Heroes.Length )
		{
			m_charactersSelected[ playerSlot ] = 0;
		}
		if( m_charactersSelected[ playerSlot ] < 0 )
		{
			m_charactersSelected[ playerSlot ] = PlayerProperties.Instance.Heroes.Length - 1;
		}

		// The sprite name is the part of the hero's initials key before the first underscore; the
		// background below uses that name plus "_BG" and is tinted with the hero's colour.
		m_characterSpriteForPlayer[ playerSlot ].spriteName = PlayerProperties.Instance.Heroes[ m_charactersSelected[ playerSlot ] ].m_characterInitialsKey.Split( '_' )[0];

		m_characterBackgroundForPlayer1[ playerSlot ].spriteName = PlayerProperties.Instance.Heroes[ m_charactersSelected[ playerSlot ] ].m_characterInitialsKey.Split( '_' )[0] + "_BG";
		m_characterBackgroundForPlayer1[ playerSlot ].color = PlayerProperties.Instance.Heroes[ m_charactersSelected[ playerSlot ] ].m_characterColor;
	}

	void OnSelectionStateUpdate( int playerSlot, bool isReady ) {
		// A ready slot shows the hero's "_Chosen" sprite and a slot that is not ready shows
		// "PanelStatus"; both take the hero's colour.
		m_characterSelectionBackground[ playerSlot ].spriteName = isReady ? PlayerProperties.Instance.Heroes[ m_charactersSelected[ playerSlot ] ].m_characterInitialsKey.Split( '_' )[0] + "_Chosen" : "PanelStatus";
		m_characterSelectionBackground[ playerSlot ].color = PlayerProperties.Instance.Heroes[ m_charactersSelected[ playerSlot ] ].m_characterColor;
	}

	void OnCharacterSelectionDone()
	{
		// The 30-frame delay runs before both the hide and the scene load, and the hide comes
		// first.
		StartCoroutine( GalateaUtils.ExecuteAfterFrames( 30, delegate {
			GalateaSceneManager.Instance.HideUIScreen( this.gameObject );
			
			GalateaSceneManager.Instance.LoadScene( ECutScenes.cs_prologue.ToString() );
		} ) );
	}

	void OnBackBtn()
	{
		GalateaSceneManager.Instance.HideUIScreen( this.gameObject );
		GalateaSceneManager.Instance.ShowUIScreen( "MainMenu" );
	}
}
