using UnityEngine;
using System.Collections;
using System.Collections.Generic;

// HUDManager's super-power GUI and the hiding of the achievement message.
public partial class HUDManager
{
	// the players whose super-power GUI is waiting to show, in the order their energy filled
	private Queue<int> m_superpowerSlots = new Queue<int>();

	// The energy is full: once the super-power animation's time has passed, the player's super-power GUI shows.
	public void ActivateSuperpowerGUI( int playerSlot )
	{
		m_superpowerSlots.Enqueue( playerSlot );
		Invoke( "WaitAndActivateSuperpowerGUI", m_superPowerAnim != null ? m_superPowerAnim.length : 0f );
	}

	private void WaitAndActivateSuperpowerGUI()
	{
		int superpowerSlot = m_superpowerSlots.Dequeue();
		m_playersSuperpower[ superpowerSlot ].gameObject.SetActive( true );
		ChangeAnimationState( true, GalateaSceneManager.Instance.GetFromLocalization( "UI_SuperpowerAnim" ), superpowerSlot );
	}

	private IEnumerator WaitAndHideAchievementMessage()
	{
		yield return new WaitForSeconds( m_achievementTime );
		m_achievementRootObj.SetActive( false );
	}
}
