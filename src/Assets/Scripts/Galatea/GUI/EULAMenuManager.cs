/*
 * Scrolls the EULA text panel with the vertical D-pad axis and returns to the main menu when Back
 * is pressed.
 */
using UnityEngine;
using Galatea.Input;

public class EULAMenuManager : UIScreen 
{
	public UIScrollView m_scrollingText;
	
	void Update () 
	{
		OnScrollText( m_inputListener.GetAxis( Axis.DPADVertial ) );
		
		if( m_inputListener.IsButtonHeld( Button.Back, true ) )
		{
			OnBackBtn();
		}
	}
	
	void OnScrollText( float axisDelta ) 
	{
		if( axisDelta != 0 )
		{
			// The panel moves 35 units per unit of axis each frame, with the sign flipped, so an
			// axis value of 1 moves y by -35.
			Vector3 scrollMovement = new Vector3( m_scrollingText.panel.transform.localPosition.x, m_scrollingText.panel.transform.localPosition.y + ( -axisDelta * 35 ), m_scrollingText.panel.transform.localPosition.z );
			m_scrollingText.panel.transform.localPosition = scrollMovement;
		}
	}
	
	void OnBackBtn()
	{
		GalateaSceneManager.Instance.HideUIScreen( this.gameObject );
		GalateaSceneManager.Instance.ShowUIScreen( "MainMenu" );
	}
}
