using UnityEngine;
using System.Collections;
using Galatea.Input;

// Base of the menu screens: the players' input, the fade texture and the selection of the screen's buttons.
// GalateaSceneManager shows and hides the screens by their object's name.
public class UIScreen : MonoBehaviour
{
	public Texture2D m_fadeScreen;

	protected InputListener m_inputListener;

	private UIButton m_lastActiveButton;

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

	// Leaves the screen: remembers the button used in it, and hides it once its fade time is over.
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
		StartCoroutine( HideAfter( screen, time ) );
	}

	private IEnumerator HideAfter( GameObject screen, float time )
	{
		yield return new WaitForSeconds( time );
		screen.SetActive( false );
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
