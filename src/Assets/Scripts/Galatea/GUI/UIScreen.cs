using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using Galatea.Input;

// Base of the menu screens: the players' input, the fade texture and the selection of the screen's buttons.
// GalateaSceneManager shows and hides the screens by their object's name.
public class UIScreen : MonoBehaviour
{
	public Texture2D m_fadeScreen;

	protected InputListener m_inputListener;

	private UIButton m_lastActiveButton;
	private GameObject m_fadedScreen;
	private List<GameObject> m_shownScreens;

	protected virtual void Awake()
	{
		m_inputListener = new InputListener();
	}

	// The Select button presses the button selected among the root's buttons.
	protected void OnSelectButton( GameObject root )
	{
		if( m_inputListener.IsButtonHeld( Button.Select, true ) == false )
		{
			return;
		}
		foreach( UIButtonKeys keys in root.GetComponentsInChildren<UIButtonKeys>() )
		{
			if( keys.selectedState )
			{
				UICamera.hoveredObject = keys.gameObject;
				keys.gameObject.SendMessage( "OnClick", SendMessageOptions.DontRequireReceiver );
				return;
			}
		}
	}

	// Makes the button the selected one of its group.
	protected void SelectButton( UIButton button )
	{
		foreach( UIButtonKeys keys in button.transform.parent.GetComponentsInChildren<UIButtonKeys>( true ) )
		{
			keys.selectedState = ( keys.gameObject == button.gameObject );
		}
		UICamera.hoveredObject = button.gameObject;
	}

	// The button that was used in the screen left last (the one faded out by FadeInOutAnimation).
	protected UIButton GetButtonFromLastActiveScreen()
	{
		return m_lastActiveButton;
	}

	// Leaves the screen for the ones just shown beside it: remembers the button used in it; once the fade time is over
	// it is hidden and the screens shown beside it (its siblings active at the call, the camera aside: the caller hides
	// the others meanwhile) are shown. It comes back once they are all closed (as GoBackToOptions / GoBackToExtras do),
	// or when this screen, left meanwhile, is shown again.
	protected void FadeInOutAnimation( GameObject screen, float time )
	{
		m_lastActiveButton = null;
		if( UICamera.hoveredObject != null && UICamera.hoveredObject.transform.IsChildOf( screen.transform ) )
		{
			m_lastActiveButton = UICamera.hoveredObject.GetComponent<UIButton>();
		}
		if( m_lastActiveButton == null )
		{
			foreach( UIButtonKeys keys in screen.GetComponentsInChildren<UIButtonKeys>() )
			{
				if( keys.selectedState )
				{
					m_lastActiveButton = keys.GetComponent<UIButton>();
				}
			}
		}
		List<GameObject> shown = new List<GameObject>();
		foreach( Transform sibling in screen.transform.parent )
		{
			if( sibling != screen.transform && sibling.gameObject.activeSelf && sibling.name.Contains( "Camera" ) == false )
			{
				shown.Add( sibling.gameObject );
			}
		}
		m_fadedScreen = screen;
		m_shownScreens = shown;
		StartCoroutine( FadeInOut( screen, shown, time ) );
	}

	private IEnumerator FadeInOut( GameObject screen, List<GameObject> shown, float time )
	{
		yield return new WaitForSeconds( time );
		screen.SetActive( false );
		foreach( GameObject other in shown )
		{
			other.SetActive( true );
		}
		while( shown.Exists( delegate( GameObject other ) { return other.activeSelf; } ) )
		{
			yield return null;
		}
		screen.SetActive( true );
		m_shownScreens = null;
	}

	// Hiding the screen stopped its fade: shown again, it closes the screens left open and comes back on the button used.
	protected virtual void OnEnable()
	{
		if( m_shownScreens != null )
		{
			foreach( GameObject other in m_shownScreens )
			{
				other.SetActive( false );
			}
			m_fadedScreen.SetActive( true );
			m_shownScreens = null;
			if( m_lastActiveButton != null )
			{
				SelectButton( m_lastActiveButton );
			}
		}
	}

	// No button of the screen stays selected once it is left.
	protected void HideButtons()
	{
		foreach( UIButtonKeys keys in GetComponentsInChildren<UIButtonKeys>( true ) )
		{
			keys.selectedState = false;
			if( UICamera.hoveredObject == keys.gameObject )
			{
				UICamera.hoveredObject = null;
			}
		}
	}
}
