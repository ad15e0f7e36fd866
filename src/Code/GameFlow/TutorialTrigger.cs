/*
 * Trigger component holding a localization key, a text duration and a VO name.
 */
using UnityEngine;

public class TutorialTrigger : MonoBehaviour
{
	public string m_localizationKey;

	public float m_textDuration;

	public string m_VOName;

	/// <summary>
	/// Static, so one count is shared by every TutorialTrigger, unlike the per-instance shown flag.
	/// </summary>
	private static int m_activeMessages = 0;

	private bool m_messageAlreadyShown = false;

	private void OnDestroy()
	{
	}

	private void OnTriggerEnter(Collider other)
	{
	}

	private void HideMessage()
	{
	}

	private void OnDrawGizmos()
	{
	}
}
