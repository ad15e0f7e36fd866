using UnityEngine;
using Galatea.Input;

// The level selection's input: its children are the levels shown (LevelConfig). When shown it selects the
// current level (OnLevelChange), then raises OnBtnSelect and OnBtnBack for the Select and Back buttons.
public class InputManager : MonoSingleton<InputManager>
{
	private InputListener m_inputListener = new InputListener();
	private bool m_currentLevelShown;

	public static Transform GetTransform()
	{
		return Instance.transform;
	}

	void OnEnable()
	{
		m_currentLevelShown = false;
	}

	void Update()
	{
		if( m_currentLevelShown == false )
		{
			m_currentLevelShown = true;
			PlayerProperties.Instance.SetCurrentLevel( ScoreManager.Instance.CurrentLevel );
		}

		if( m_inputListener.IsButtonHeld( Button.Select, true ) )
		{
			WorldEvents.Raise( WorldEvents.OnBtnSelect );
		}
		if( m_inputListener.IsButtonHeld( Button.Back, true ) )
		{
			WorldEvents.Raise( WorldEvents.OnBtnBack );
		}
	}
}
