using UnityEngine;
using Galatea.Input;

public class ExtrasMenuManager : UIScreen 
{
	[SerializeField] private GameObject m_rootButtons;
	[SerializeField] private GameObject m_achievementsScreen;
	[SerializeField] private GameObject m_memorabiliaScreen;
	private string m_joystickNameBtn;
	private bool m_anyScreenShown;
	private GameObject m_lastButton;
	
	void Start () 
	{	
		m_rootButtons.transform.FindChild( "AchievementsBtn" ).GetComponent<UIButtonKeys>().selectedState = true;
	}

	void Update () 
	{
		OnSelectButton( m_rootButtons );
		
		if( m_inputListener.IsButtonHeld( Button.Back, true ) )
		{
			GalateaSceneManager.Instance.HideUIScreen( this.gameObject );
			GalateaSceneManager.Instance.ShowUIScreen( "MainMenu" );
		}
	}
	
	public void OnClickBtnAchievements()
	{
		m_achievementsScreen.SetActive( true );
		
		OnGoToChildScreen();
	}
	
	public void OnClickBtnMemorabilia()
	{
		m_memorabiliaScreen.SetActive( true );
		OnGoToChildScreen();
	}

	public void GoBackToExtras()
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
