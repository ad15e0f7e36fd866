/*
 * Credits screen that hides itself when Back is pressed or when the MovingPanels scroll raises
 * OnEnd. OnEnd keeps firing every frame after the text ends, so m_endCalled, reset on each enable,
 * lets the end handler hide the screen only once per showing.
 */
using UnityEngine;
using Galatea.Input;

public class CreditsMenuManager : UIScreen 
{
	public UISprite m_cancelButtonSprite;
	private string m_joystickNameBtn;
	private bool m_endCalled;
	public MovingPanels m_movingPanels;
	
	protected override void Awake()
	{
		base.Awake();
	}
	
	protected override void OnEnable()
	{
		base.OnEnable();
		m_endCalled = false;
	}
	
	void Start()
	{
		// Subscribed in Start, so the handler is added once for the object's lifetime.
		m_movingPanels.OnEnd += OnCreditsEnd;
	}
	
	void Update () 
	{
		if( m_inputListener.IsButtonHeld( Button.Back, true ) )
		{
			GalateaSceneManager.Instance.HideUIScreen( this.gameObject );
		}
	}

	public void OnCreditsEnd()
	{
		if( m_endCalled == false )
		{
			m_endCalled = true;
			GalateaSceneManager.Instance.HideUIScreen( this.gameObject );
		}
	}
}
