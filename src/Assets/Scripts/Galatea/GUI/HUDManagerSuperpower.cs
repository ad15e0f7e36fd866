using UnityEngine;
using System.Collections;

// HUDManager's super-power GUI and the hiding of the achievement message.
public partial class HUDManager
{
	private int m_superpowerSlot;

	// The energy is full: once the super-power animation's time has passed, the player's super-power GUI shows.
	public void ActivateSuperpowerGUI( int playerSlot )
	{
		m_superpowerSlot = playerSlot;
		Invoke( "WaitAndActivateSuperpowerGUI", m_superPowerAnim != null ? m_superPowerAnim.length : 0f );
	}

	private void WaitAndActivateSuperpowerGUI()
	{
		m_playersSuperpower[ m_superpowerSlot ].gameObject.SetActive( true );
		ChangeAnimationState( true, GalateaSceneManager.Instance.GetFromLocalization( "UI_SuperpowerAnim" ), m_superpowerSlot );
	}

	private IEnumerator WaitAndHideAchievementMessage()
	{
		yield return new WaitForSeconds( m_achievementTime );
		m_achievementRootObj.SetActive( false );
	}
}
