using UnityEngine;
using Galatea.Input;

public class OptionsMenuManager : UIScreen 
{
	[SerializeField] private GameObject m_rootButtons;
	
	[SerializeField] private GameObject m_confirmationButtonIcon;
	
	[SerializeField] private GameObject m_optionsTitle;
	[SerializeField] private GameObject m_selectGUIButton;
	[SerializeField] private GameObject m_optionsBackground;
	
	[SerializeField] private GameObject m_controlsScreen;
	[SerializeField] private GameObject m_soundScreen;
	[SerializeField] private GameObject m_cheatsScreen;
	[SerializeField] private GameObject m_creditsScreen;
	
	private string m_joystickNameBtn;
	private bool m_anyScreenShown;
	private GameObject m_lastButton;
	
	// Use this for initialization
	void Start () 
	{
		iTween.CameraFadeAdd( m_fadeScreen );
		iTween.CameraFadeTo( iTween.Hash( "time", 0.5f, "amount", 0 ) );
		
		m_rootButtons.transform.FindChild( "ControlsBtn" ).GetComponent<UIButtonKeys>().selectedState = true;
	}

	void Update () 
	{
		#if UNITY_ANDROID
			if(AndroidPlatform.IsBackKeyPadPressed() || m_inputListener.IsButtonHeld( Button.Select , true)
			                       || m_inputListener.IsButtonHeld( Button.Cancel )){
				GalateaSceneManager.Instance.HideUIScreen( this.gameObject );
			GalateaSceneManager.Instance.ShowUIScreen( "MainMenu" );
			}
		#else
			OnSelectButton( m_rootButtons );
			
			if( m_inputListener.IsButtonHeld( Button.Back, true ) )
			{
				GalateaSceneManager.Instance.HideUIScreen( this.gameObject );
				GalateaSceneManager.Instance.ShowUIScreen( "MainMenu" );
			}
		#endif
	}
	
	public void OnClickBtnControls()
	{
		m_controlsScreen.SetActive( true );
		
		OnGoToChildScreen();
	}
	
	public void OnClickBtnSound()
	{
		m_soundScreen.SetActive( true );
		
		OnGoToChildScreen();
	}
	
	public void OnClickBtnCheats()
	{
		m_cheatsScreen.SetActive( true );
		
		OnGoToChildScreen();
	}
	
	public void OnClickBtnCredits()
	{
		m_creditsScreen.SetActive( true );
		
		OnGoToChildScreen();
	}
	
	public void GoBackToOptions()
	{
		foreach( Transform child in transform )
		{
			// Not remove the m_animCamera
			if( child.name != "Camera" && !child.name.Contains( "Camera" ) )
				child.gameObject.SetActive( false );
		}
		
		// if we are showing one of the two screens, we activate the root buttons
		if( m_anyScreenShown )
		{
			m_anyScreenShown = false;
			m_rootButtons.SetActive( true );
			UIButton btn = GetButtonFromLastActiveScreen();
			SelectButton( btn );
			
			m_lastButton = btn.gameObject;
		}
  		else
		{
			m_anyScreenShown = false;
			m_rootButtons.SetActive( true );
			SelectButton( m_lastButton.GetComponent<UIButton>() );
		}
	}
	
	private void OnGoToChildScreen()
	{
		FadeInOutAnimation ( m_rootButtons, .15f );
		
		foreach( Transform child in transform )
		{
			// if its the root button group, we save its last active button for comming back
			if( child.name == m_rootButtons.name )
			{
				m_lastButton = UICamera.hoveredObject;
				m_anyScreenShown = true;
			}
			// otherwise, we deactivate all the screens
			else
			{
				// Not remove the m_animCamera
				if( child.name != "Camera" && !child.name.Contains( "Camera" ) )
					child.gameObject.SetActive( false );
			}
		}
	}
}
