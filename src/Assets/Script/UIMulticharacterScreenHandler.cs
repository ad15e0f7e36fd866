using UnityEngine;
using Galatea.Input;

// The character selection's players: each joined slot (player 1 reads the plain button names, player n the
// names followed by "_n") changes its character with Left/Right and confirms it with Select; once every
// joined slot is ready the selection is done. Back goes back.
public class UIMulticharacterScreenHandler : MonoBehaviour
{
	public int m_joinedSlots = 1;

	public System.Action<int, int> OnCharacterChange;
	public System.Action<int, bool> OnSelectionStateUpdate;
	public System.Action OnCharacterSelectionDone;
	public System.Action OnBackPressed;

	private InputListener[] m_slotListeners;
	private bool[] m_slotReady;
	private bool m_selectionDone;
	private int m_shownFrame;

	void OnEnable()
	{
		m_slotListeners = new InputListener[ m_joinedSlots ];
		m_slotReady = new bool[ m_joinedSlots ];
		for( int slot = 0; slot < m_joinedSlots; slot++ )
		{
			m_slotListeners[ slot ] = new InputListener( slot );
		}
		m_selectionDone = false;
		m_shownFrame = Time.frameCount;
	}

	void Update()
	{
		// the press that showed the screen is not one of its own
		if( m_selectionDone || Time.frameCount == m_shownFrame )
		{
			return;
		}

		for( int slot = 0; slot < m_joinedSlots; slot++ )
		{
			InputListener input = m_slotListeners[ slot ];

			if( input.IsButtonHeld( Button.Back, true ) )
			{
				OnBackPressed();
				return;
			}

			if( m_slotReady[ slot ] )
			{
				continue;
			}

			if( input.IsButtonHeld( Button.Left, true ) )
			{
				OnCharacterChange( slot, -1 );
			}
			else if( input.IsButtonHeld( Button.Right, true ) )
			{
				OnCharacterChange( slot, 1 );
			}
			else if( input.IsButtonHeld( Button.Select, true ) )
			{
				m_slotReady[ slot ] = true;
				OnSelectionStateUpdate( slot, true );
			}
		}

		if( System.Array.IndexOf( m_slotReady, false ) < 0 )
		{
			m_selectionDone = true;
			OnCharacterSelectionDone();
		}
	}
}
