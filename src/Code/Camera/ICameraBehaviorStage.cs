/*
 * Abstract partial MonoBehaviour base of the camera stages, with a private override flag behind a
 * set-only IsOverride property.
 */
using UnityEngine;

public abstract partial class ICameraBehaviorStage : MonoBehaviour
{
	private bool m_isOverride = false;

	public bool IsOverride
	{
		set
		{
		}
	}
}
