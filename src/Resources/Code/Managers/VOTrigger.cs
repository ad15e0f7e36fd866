/*
 * Trigger component with single-player and multiplayer VO names, a target EPlayerType defaulting
 * to Max and a played flag, acting in OnTriggerStay.
 */
using UnityEngine;

public class VOTrigger : MonoBehaviour
{
	[SerializeField]
	private string m_VOName = null;

	[SerializeField]
	private string m_multiplayerVOName = null;

	[SerializeField]
	private EPlayerType m_targetCharacter = EPlayerType.Max;

	private bool m_VOPlayed = false;

	private void OnTriggerStay(Collider other)
	{
	}

	private void OnDrawGizmos()
	{
	}
}
