namespace Galatea.Input
{
	// Reads the game's buttons and axes from the engine's input, by their names. A listener for another
	// player reads the names followed by "_" and the player number ("Select_2").
	public class InputListener
	{
		private string m_suffix;

		public InputListener()
		{
			m_suffix = "";
		}

		public InputListener( int playerSlot )
		{
			m_suffix = playerSlot > 0 ? "_" + ( playerSlot + 1 ) : "";
		}

		// once: a press held over several frames counts only on its first frame
		public bool IsButtonHeld( Button button, bool once = false )
		{
			string buttonName = button.ToString() + m_suffix;
			if( once )
			{
				return UnityEngine.Input.GetButtonDown( buttonName );
			}
			return UnityEngine.Input.GetButton( buttonName );
		}

		public float GetAxis( Axis axis )
		{
			return UnityEngine.Input.GetAxis( axis.ToString() + m_suffix );
		}
	}
}
