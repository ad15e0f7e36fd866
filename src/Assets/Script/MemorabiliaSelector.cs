/*
 * Switches a memorabilia cell between its locked sprite and its item object; the two are always
 * set opposite to each other.
 */
using UnityEngine;

public class MemorabiliaSelector : MonoBehaviour 
{
	public GameObject m_lockedSprite;
	public GameObject m_memorabilia;
	public string m_memorabiliaLocalizationKey;

	public void ShowLocked()
	{
		m_lockedSprite.SetActive( true );
		m_memorabilia.SetActive( false );
	}

	public void ShowUnlocked()
	{
		m_lockedSprite.SetActive( false );
		m_memorabilia.SetActive( true );
	}
}
