using UnityEngine;

// MovingPanels' recycling of its panels.
public partial class MovingPanels
{
	// The panels have been given the next lines (the first one repeating the last line shown): they move down
	// so that the first panel takes the last one's place, and the text goes on scrolling from there.
	private void SwitchDisposables()
	{
		float offset = m_disposablePanels[ m_disposablePanels.Length - 1 ].transform.localPosition.y - m_disposablePanels[ 0 ].transform.localPosition.y;
		foreach( UILabel panel in m_disposablePanels )
		{
			panel.transform.localPosition += new Vector3( 0, offset, 0 );
		}
	}
}
