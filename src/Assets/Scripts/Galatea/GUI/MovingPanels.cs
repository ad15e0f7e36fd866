/*
 * Scrolls a parent of text panels upward by m_speed each frame. When the parent passes a threshold
 * tied to the first panel's position, the text already shown is dropped, the rest is laid out
 * again through ShowLines, and SwitchDisposables is called. Once the text runs out, refilling
 * stops, and OnEnd is invoked on every later frame past the threshold. Initialize runs on both
 * Awake and OnEnable: it returns the parent to the origin and reloads the full text.
 */
using UnityEngine;
using System;


public partial class MovingPanels : MonoBehaviour {
	[SerializeField] protected UILabel[] m_disposablePanels;
	[SerializeField] protected Transform m_panelsParent;
	[SerializeField] protected float m_speed;
	[SerializeField] protected int m_panelHeight;
	[SerializeField] protected int m_panelWidth;
	[SerializeField] protected string m_txtToMove;

	private int m_currentIndex;
	private int m_currentTxtLine;
	private string m_txt;
	private bool m_shouldStop;
	
	public System.Action OnEnd;
	
	
	void Awake()
	{
		if(m_disposablePanels.Length < 2)
		{
			// Logs a warning when there are fewer than two panels and carries on.
			Debug.LogWarning( "There are less moving panels than it should" );
		}
		Initialize();
	}
	
	// Update is called once per frame
	void Update () 
	{
		m_panelsParent.localPosition += new Vector3( 0, m_speed, 0 );
		if( m_panelsParent.localPosition.y > -m_disposablePanels[0].transform.localPosition.y + 420 && !m_shouldStop)
		{
			string helperString = "";
			
			// Drops width × (height - 1) characters: with width 30 and height 5, a 200-character
			// text keeps everything from character 120 on.
			if (m_txt.Length>(m_panelWidth *( m_panelHeight-1)))
			{
				m_txt = m_txt.Substring( m_panelWidth * ( m_panelHeight - 1 ) );
			}
			else
			{
				// When the text is used up, the panels are cleared and the stop flag makes later
				// frames past the threshold invoke OnEnd instead.
				m_txt="";
				m_shouldStop=true;
				m_currentTxtLine=0;
			}

			ShowLines( m_txt );
			
			helperString = "";
			int endIndex = m_txt.Length;
			for( int i = m_panelWidth * m_panelHeight; i < endIndex; i++)
			{
				if( m_txt[ i ] == ' ' )
				{
					helperString = m_txt.Substring( i + 1 );
					break;
				}
			}

			SwitchDisposables();
			
			
		}
		else if( m_panelsParent.localPosition.y > -m_disposablePanels[0].transform.localPosition.y + 420 && m_shouldStop )
		{
			if( OnEnd != null )
				OnEnd();
		}
	}
	
	// Each panel gets a line of the text, starting on the last letter of the line before.
	private void ShowLines( string helperString )
	{
		// Writes one line per panel for m_panelHeight panels, so the array must hold at least that
		// many.
		for( int i = 0; i < m_panelHeight; i++ )
		{
			m_disposablePanels[i].text = helperString.Substring( 0, Math.Min(m_panelWidth,helperString.Length) );
			
			if( helperString.Length > m_panelWidth )
			{
				helperString = helperString.Substring( m_panelWidth-1);
				
			}
		}
	}
	
	private void Initialize()
	{
		m_panelsParent.localPosition = Vector3.zero;
		m_txt = m_txtToMove;
		m_shouldStop = false;
		ShowLines( m_txt );
	}
	
	void OnEnable()
	{
		Initialize();
	}
}
