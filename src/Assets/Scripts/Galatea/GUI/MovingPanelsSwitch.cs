using UnityEngine;

// MovingPanels' recycling of its panels.
public partial class MovingPanels
{
	// The panels have been given the next lines (the first one repeating the last line shown): their parent moves down
	// so that the first panel takes the last one's place, and the text goes on scrolling from there.
	private void SwitchDisposables()
	{
		m_panelsParent.localPosition += new Vector3( 0, m_disposablePanels[ m_disposablePanels.Length - 1 ].transform.localPosition.y - m_disposablePanels[ 0 ].transform.localPosition.y, 0 );
	}
}
