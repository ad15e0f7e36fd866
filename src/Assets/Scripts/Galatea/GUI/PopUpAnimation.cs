using UnityEngine;

/// <summary>
/// Has empty OnEnable and OnDisable handlers.
/// </summary>
public class PopUpAnimation : MonoBehaviour
{
	void OnEnable ()
	{
	}

	void OnDisable()
	{
		
	}
}
