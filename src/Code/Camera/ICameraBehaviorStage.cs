using UnityEngine;

public abstract class ICameraBehaviorStage : MonoBehaviour
{
	private bool m_isOverride = false;

	public bool IsOverride
	{
		set
		{
		}
	}
}
